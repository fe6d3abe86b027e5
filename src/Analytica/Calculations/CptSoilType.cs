/*
 * Builds a fixed lookup from each CPT soil classification to its display information, pairing
 * every soil type with a name from the string table and a drawing colour. CptSoilTypeCatalog
 * creates twelve CptSoilTypeInfo records once in its constructor and keys them by the type each
 * one reports. It then hands the same dictionary back from every GetSoilTypes call.
 * CptSoilTypeInfo fields are written only during construction.
 */
namespace Analytica.Calculations
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Fennoro.Log.Data.Cpt;
    using ICptSoilTypeCatalog = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilTypeCatalog;
    using ICptSoilTypeInfo = AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilTypeInfo;
    using TerminalML.Collections;
    using static Protection.StringTable;

#pragma warning disable SA1401
    /// <summary>
    /// The whole content is fixed at construction, and the class offers no member to add or remove
    /// soil types afterwards.
    /// </summary>
    public class CptSoilTypeCatalog :
        ICptSoilTypeCatalog
    {
        /// <summary>
        /// Assigned once in the constructor and never reassigned, since the field is readonly.
        /// </summary>
        private readonly IDictionary<CptSoilType, ICptSoilTypeInfo>
            soilTypes;

        public IDictionary<CptSoilType, ICptSoilTypeInfo>
            GetSoilTypes()
        {
            // Returns the same instance on every call rather than a new one, so all callers share
            // one dictionary.
            return soilTypes;
        }

        public CptSoilTypeCatalog()
        {
            // ToDictionary keys each record by its own GetSoilType(), so listing a soil type twice
            // would throw ArgumentException here and the catalog could not be built. The finished
            // dictionary is then passed through DictionaryExtensions.ToReadOnly.
            soilTypes = DictionaryExtensions.ToReadOnly(new ICptSoilTypeInfo[]
                {
                    new CptSoilTypeInfo(
                        CptSoilType.SensitiveFineGrain,
                        DecodeString(66770),
                        Color.LightGray),

                    new CptSoilTypeInfo(
                        CptSoilType.Organic,
                        DecodeString(66814),
                        Color.DarkGray),

                    new CptSoilTypeInfo(
                        CptSoilType.Clay,
                        DecodeString(66850),
                        Color.IndianRed),

                    new CptSoilTypeInfo(
                        CptSoilType.SiltyClayToClay,
                        DecodeString(66862),
                        Color.RosyBrown),

                    new CptSoilTypeInfo(
                        CptSoilType.ClayeySiltToSiltyClay,
                        DecodeString(66902),
                        Color.DarkKhaki),

                    new CptSoilTypeInfo(
                        CptSoilType.SandySiltToClayeySilt,
                        DecodeString(66956),
                        Color.SeaGreen),

                    new CptSoilTypeInfo(
                        CptSoilType.SiltySandToSandySilt,
                        DecodeString(67010),
                        Color.DarkTurquoise),

                    new CptSoilTypeInfo(
                        CptSoilType.SandToSiltySand,
                        DecodeString(67062),
                        Color.LightSteelBlue),

                    new CptSoilTypeInfo(
                        CptSoilType.Sand,
                        DecodeString(67102),
                        Color.FromArgb(240, 158, 0)),

                    new CptSoilTypeInfo(
                        CptSoilType.GravellySandToSand,
                        DecodeString(67114),
                        Color.LightCoral),

                    new CptSoilTypeInfo(
                        CptSoilType.VeryStiffFineGrain,
                        DecodeString(67160),
                        Color.LightSteelBlue),

                    new CptSoilTypeInfo(
                        CptSoilType.SandToClayeySand,
                        DecodeString(67206),
                        Color.RoyalBlue),
                }
                .ToDictionary(sti => sti.GetSoilType()));
        }
    }

    /// <summary>
    /// Callers can only read the values, because the setters are private and only the constructor
    /// calls them.
    /// </summary>
    public class CptSoilTypeInfo : ICptSoilTypeInfo
    {
        private CptSoilType
            soilType;

        private string name;

        private Color color;

        public CptSoilTypeInfo(
            CptSoilType
                soilType,
            string name,
            Color color)
        {
            // Nothing is validated, so a null name or any enum value is stored exactly as given.
            SetSoilType(soilType);
            Name = name;
            SetColor(color);
        }

        public CptSoilType GetSoilType()
        {
            return soilType;
        }

        private void SetSoilType(CptSoilType value)
        {
            soilType = value;
        }

        /// <summary>
        /// Unlike the type and colour, the name is exposed as a property, with a private setter.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }

            private set
            {
                name = value;
            }
        }

        public Color GetColor()
        {
            return color;
        }

        private void SetColor(Color value)
        {
            color = value;
        }
    }
#pragma warning restore SA1401
}
