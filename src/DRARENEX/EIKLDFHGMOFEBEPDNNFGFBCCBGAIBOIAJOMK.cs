/*
 * Wraps another instance of the same log type and forwards every shown property and method to it,
 * so a subclass can present an existing log as itself. A subclass supplies the wrapped log once
 * through InitBaseLogCore. Until then, every forwarding member dereferences a null field. Events
 * from the wrapped log are re-raised through overridable On methods, with this object as sender.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

namespace DRARENEX 
{
	public class EIKLDFHGMOFEBEPDNNFGFBCCBGAIBOIAJOMK :
		KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
	{
		/// <summary>
		/// The wrapped log; null until InitBaseLogCore runs, and set at most once.
		/// </summary>
		KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG baseLogCore;

		public event EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> ValueTypeTitleChanged;
		public event EventHandler SecondaryLogChanged;
		public event EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> RowAdded;
		
		/// <summary>
		/// Must be called exactly once with a non-null log: null throws ArgumentNullException and a
		/// second call throws InvalidOperationException. It then subscribes the three relay
		/// handlers, so events the wrapped log raises from here on reach this object's subscribers.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)] protected virtual void InitBaseLogCore (
			KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG baseLog)
		{
			if (baseLog == null) {
				throw new ArgumentNullException ();
			}
			if (baseLogCore != null) {
				throw new InvalidOperationException ();
			}
			baseLogCore = baseLog;
			baseLogCore.ValueTypeTitleChanged += new
				EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> (BaseLogCore_ValueTypeTitleChanged);
			baseLogCore.SecondaryLogChanged += new
				EventHandler (BaseLogCore_SecondaryLogChanged);
			baseLogCore.RowAdded += new
				EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> (BaseLogCore_RowAdded);
		}
		
		/// <summary>
		/// Gives subclasses the wrapped log; returns null before InitBaseLogCore.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)] protected
			KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL ()
		{
			return baseLogCore;
		}
		
		public string InfText {
		[MethodImpl (MethodImplOptions.NoInlining)]
			get { return baseLogCore.InfText; }
		}
		public string TimInfText {
		[MethodImpl (MethodImplOptions.NoInlining)]
			get { return baseLogCore.TimInfText; }
		}
		/// <summary>
		/// The setter writes through to the wrapped log, so anyone else holding that log sees the
		/// change.
		/// </summary>
		public string FilePath {
		[MethodImpl (MethodImplOptions.NoInlining)]
			get { return baseLogCore.FilePath; }
		[MethodImpl (MethodImplOptions.NoInlining)]
			set { baseLogCore.FilePath = value; }
		}
		public IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> DataTable {
		[MethodImpl (MethodImplOptions.NoInlining)]
			get { return baseLogCore.DataTable; }
		}
		public string Name {
		[MethodImpl (MethodImplOptions.NoInlining)]
			get { return baseLogCore.Name; }
		}
		public Fennoro.Log.Data.LogType LogType {
		[MethodImpl (MethodImplOptions.NoInlining)]
			get { return baseLogCore.LogType; }
		}
		public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral {
		[MethodImpl (MethodImplOptions.NoInlining)]
			get { return baseLogCore.LogTypeGeneral; }
		}
		public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI LogTypeSpecific {
		[MethodImpl (MethodImplOptions.NoInlining)]
			get { return baseLogCore.LogTypeSpecific; }
		}

		[MethodImpl (MethodImplOptions.NoInlining)] public string GetValueTypeTitle (
			KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{ return baseLogCore.GetValueTypeTitle (valueType); }
		/// <summary>
		/// Subclasses can override this to intercept the relayed event; an override that skips the
		/// base call keeps subscribers from seeing it.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		protected virtual void OnValueTypeTitleChanged (EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK e) {
			if (ValueTypeTitleChanged != null) {
				ValueTypeTitleChanged (this, e);
			}
		}
		[MethodImpl (MethodImplOptions.NoInlining)] public
			bool LogDataMatches (KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG other)
		{ return baseLogCore.LogDataMatches (other); }
		/// <summary>
		/// Like FilePath, the setter writes to the wrapped log. If that log then raises
		/// SecondaryLogChanged, it comes back through BaseLogCore_SecondaryLogChanged.
		/// </summary>
		public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG SecondaryLog {
		[MethodImpl (MethodImplOptions.NoInlining)]
			get { return baseLogCore.SecondaryLog; }
		[MethodImpl (MethodImplOptions.NoInlining)]
			set { baseLogCore.SecondaryLog = value; }
		}
		[MethodImpl (MethodImplOptions.NoInlining)]
		protected virtual void OnSecondaryLogChanged () {
			if (SecondaryLogChanged != null) {
				// The wrapped log's own EventArgs are dropped by the relay handler, so subscribers
				// always get EventArgs.Empty.
				SecondaryLogChanged (this, EventArgs.Empty);
			}
		}
		[MethodImpl (MethodImplOptions.NoInlining)]
		protected virtual void OnRowAdded (DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF e) {
			if (RowAdded != null) {
				RowAdded (this, e);
			}
		}

		/// <summary>
		/// Leaves baseLogCore unset; InitBaseLogCore must be called before any forwarding member is
		/// used.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)] public
			EIKLDFHGMOFEBEPDNNFGFBCCBGAIBOIAJOMK ()
		{
			IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE ();
		}

		/// <summary>
		/// Each relay handler passes its args unchanged to the matching On method, which re-raises
		/// with this object as sender instead of the wrapped log.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)] void BaseLogCore_ValueTypeTitleChanged (
			object sender, EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK e)
		{
			OnValueTypeTitleChanged (e);
		}
		[MethodImpl (MethodImplOptions.NoInlining)] void BaseLogCore_SecondaryLogChanged (
			object sender, EventArgs e)
		{
			OnSecondaryLogChanged ();
		}
		[MethodImpl (MethodImplOptions.NoInlining)] void BaseLogCore_RowAdded (
			object sender, DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF e)
		{
			OnRowAdded (e);
		}
	}
}
