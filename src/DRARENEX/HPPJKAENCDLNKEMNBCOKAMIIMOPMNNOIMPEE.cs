using System;
using System.Collections.Generic;

namespace DRARENEX
{
	/// <summary>
	/// Relays the changes of the value types a derived value depends on: while a log is watched,
	/// updates of each dependency in that log are reported as changes of this source's value type.
	/// </summary>
	public class HPPJKAENCDLNKEMNBCOKAMIIMOPMNNOIMPEE : LLBEMEOJKFIGCNFHJFBIIFLMCIPNHPNEEKLE, LCKCIDLHEPMGGLDAGMPBBGPELHBFHGPHJDBG
	{
		private readonly List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> dependencies = new List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();

		public void BOHPNEABLEDKBHLJLLGBAJNIJKBKDPONBEDM(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD dependency)
		{
			if (dependency == null) throw new ArgumentNullException("dependency");
			dependencies.Add(dependency);
			foreach (var log in INAJEJKNKHBJFGIGFPANKMODADOMAMMPCJLA())
			{
				dependency.RequestUpdatesForLog(log, OnDependencyChanged);
			}
		}

		protected override void NJMJJLMLCHCJKCHJBPOMLINDHNNJHFOJOBGK(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			foreach (var dependency in dependencies) dependency.RequestUpdatesForLog(log, OnDependencyChanged);
		}

		protected override void ANMBJCPFHCCIKMOHMOBEPECPHKNICJOGPAAE(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			foreach (var dependency in dependencies) dependency.StopUpdatesForLog(log, OnDependencyChanged);
		}

		private void OnDependencyChanged(object sender, IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA e)
		{
			JLEIPGJBHAKKLGPKHFBECBAEBKDMKKFEKPML(e.Kind, e.EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA);
		}
	}
}
