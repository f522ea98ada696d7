/*
 * Holds one record as fourteen public string fields that the single constructor fills in parameter
 * order, with no checks or conversion.
 */
namespace PritaVia
{
    /// <summary>
    /// As a struct it is copied on assignment, so changing a field on a copy leaves the original
    /// unchanged. default(HM) or new HM() leaves every field null.
    /// </summary>
    public struct HM
    {
        public string Symbols, ShippingName, ClassID, ID, PG, Label,
        Provisions, Packaging_exceptions, Packaging_non_bulk, Packaging_bulk,
        QuantityLimitations_passengerAircraftRail,
        QuantityLimitations_CargoAirOnly,
        VesselStowage_location,
        VesselStowage_other;

        /// <summary>
        /// Each argument maps to the field in the same position, and null or empty strings are
        /// stored as they are.
        /// </summary>
        public HM(string symbols, string shippingName, string classID, string id, string pg,
        string label, string provisions, string packaging_exceptions, string packaging_non_bulk, 
        string packaging_bulk, string quantityLimitations_passengerAircraftRail, 
        string quantityLimitations_CargoAirOnly, string vesselStowage_location, string vesselStowage_other)
        {
            Symbols = symbols;
            ShippingName = shippingName;
            ClassID = classID;
            ID = id;
            PG = pg;
            Label = label;
            Provisions = provisions;
            Packaging_exceptions = packaging_exceptions;
            Packaging_non_bulk = packaging_non_bulk;
            Packaging_bulk = packaging_bulk;
            QuantityLimitations_passengerAircraftRail = quantityLimitations_passengerAircraftRail;
            QuantityLimitations_CargoAirOnly = quantityLimitations_CargoAirOnly;
            VesselStowage_location = vesselStowage_location;
            VesselStowage_other = vesselStowage_other;
        }
    }
}
