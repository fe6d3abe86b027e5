using System;
using Microsoft.Practices.Unity;

namespace Fennoro.Applications
{
	/// <summary>
	/// The program's services, handed to presenters that resolve what they need when they need
	/// it (commands, command factories).
	/// </summary>
	public interface IAppServices
	{
		/// <summary>
		/// The registered service of type T; throws when none can be made.
		/// </summary>
		T GetRequiredService<T>();
	}

	/// <summary>
	/// The services of the program's container.
	/// </summary>
	public class AppServices : IAppServices
	{
		private readonly IUnityContainer container;

		public AppServices( IUnityContainer container )
		{
			if ( container == null )
				throw new ArgumentNullException();
			this.container = container;
		}

		public T GetRequiredService<T>()
		{
			return container.Resolve<T>();
		}
	}
}
