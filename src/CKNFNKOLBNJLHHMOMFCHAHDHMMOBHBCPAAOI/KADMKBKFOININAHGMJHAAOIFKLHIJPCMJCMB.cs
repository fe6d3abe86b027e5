using System;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	/// <summary>
	/// Holds one shared presenter and tells listeners when it is replaced; null is an accepted
	/// value and counts as a change from a non-null presenter.
	/// </summary>
	public class KADMKBKFOININAHGMJHAAOIFKLHIJPCMJCMB
	{
		/// <summary>
		/// Raised whenever the presenter shared with this context changes.
		/// </summary>
		public event EventHandler POPKMANCCIHKOFJLNLPKOIEOHGLHLHLJHDLI;

		private DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI presenter;

		/// <summary>
		/// Initializes a new instance of the <see cref="KADMKBKFOININAHGMJHAAOIFKLHIJPCMJCMB"/> class.
		/// </summary>
		public KADMKBKFOININAHGMJHAAOIFKLHIJPCMJCMB() { }

		/// <summary>
		/// Gets the presenter that is shared with this context.
		/// </summary>
		/// <returns>
		/// The presenter that is shared with this context.
		/// </returns>
		public DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI GIOGDAPLPKCJNIMCJHMKFKELDHNFIOGCLMNG() { return presenter; }

		/// <summary>
		/// Sets the presenter that is shared with this context and raises
		/// <see cref="POPKMANCCIHKOFJLNLPKOIEOHGLHLHLJHDLI"/> when it changes.
		/// </summary>
		/// <param name="value">
		/// The presenter that is to be shared with this context.
		/// </param>
		public void FJBMOJNLDFPIMAGEHCAIJKIGIAOKCMIBLLMM(DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI value)
		{
			// Setting the same presenter again returns early, so subscribers are only notified on
			// a real change and a repeated set raises no event.
			if (value == presenter) return;

			presenter = value;

			// The field is assigned before the event is raised, so handlers reading the getter
			// already see the new presenter. The null-conditional call makes a change with no
			// subscribers a no-op.
			POPKMANCCIHKOFJLNLPKOIEOHGLHLHLJHDLI?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// The log whose column units the View > Units menu offers (the readable name the menu
		/// registrar uses for the getter above).
		/// </summary>
		public DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI GetLog() { return GIOGDAPLPKCJNIMCJHMKFKELDHNFIOGCLMNG(); }

		/// <summary>
		/// Raised when that log changes (the readable name of the event above).
		/// </summary>
		public event EventHandler LogChanged
		{
			add { POPKMANCCIHKOFJLNLPKOIEOHGLHLHLJHDLI += value; }
			remove { POPKMANCCIHKOFJLNLPKOIEOHGLHLHLJHDLI -= value; }
		}
	}
}
