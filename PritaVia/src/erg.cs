/*
 * Holds one record of seven strings set by the constructor. Each string can also be read through a
 * lowercase get-only property that returns the matching public field.
 */
using System.Data.OleDb;
namespace PritaVia
{
    public struct erg
    {
        public string Material, Id, NumericId, AlphaId, GuidePage, PrtcTable, WaterReact;
        public erg(string material, string id, string numericId, string alphaId, string guidePage, string prtcTable, string waterReact)
        {
            Material = material;
            Id = id;
            NumericId = numericId;
            AlphaId = alphaId;
            GuidePage = guidePage;
            PrtcTable = prtcTable;
            WaterReact = waterReact;
        }
        /// <summary>
        /// Each getter reads its field on every call, so a value written to the public field after
        /// construction shows up through the property.
        /// </summary>
        public string material { get { return Material; } }
        public string id { get { return Id; } }
        public string numericId { get { return NumericId; } }
        public string alpahId { get { return AlphaId; } }
        public string guidePage { get { return GuidePage; } }
        public string prtcTable { get { return PrtcTable; } }
        public string waterReact { get { return WaterReact; } }
    }
}
