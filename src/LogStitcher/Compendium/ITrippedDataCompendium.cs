/*
 * Holds Rsp text and an atmospheric pressure in psi, raises an event when that pressure changes,
 * and reads Rsp files.
 */
using System;
using Fennoro.Log.Graph;

namespace LogStitcher.Compendium
{
    public interface ITrippedDataCompendium
    {
        string RspText { get; }
        float AtmosphericPsi { get; }
        event EventHandler AtmosphericPsiChanged;
        string ReadRspFile( String RemoveText );
        void Initialize( string RspText, string RspPathText, System.Globalization.NumberFormatInfo LogNumberFormatInfo );
    }
}
