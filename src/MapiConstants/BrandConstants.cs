/*
 * Holds compile-time string constants for product naming, the SOAP namespace and registry and
 * install paths, in a class that cannot be instantiated.
 */
namespace MapiConstants
{
    /// <summary>
    /// Brand Constants
    /// </summary>
    public sealed class BrandConstants
    {
        /// <summary>
        /// These are const, so their values are copied into every calling assembly; changing one
        /// requires rebuilding the callers.
        /// </summary>
        public const string PRODNAME = "Provisioning Services";
        /// <summary>
        /// Lowercase, space-free form of PRODNAME.
        /// </summary>
        public const string lcPRODNAME = "provisioningservices";
        public const string COMPANYNAME = "Obrotro Systems, Inc.";
        public const string COPYRIGHT = "© 2001-2009 Obrotro Systems, Inc. All rights reserved.";
        public const string MFG_ID_STRING_DEF = "OBROTRO/PVS";

        public const string MAPI_SOAP_SERVER = "http://www.obrotro.com/pvs/mapi/commandset";

        public const string REG_BASE = @"Obrotro\ProvisioningServices";
        public const string PRODUCT_SUB_DIRECTORY = @"Obrotro\Provisioning Services";
        /// <summary>
        /// Repeats REG_BASE under Software, so keep the two in step.
        /// </summary>
        public const string REG = @"Software\Obrotro\ProvisioningServices";

        /// <summary>
        /// The private constructor blocks instances, since every member is a constant.
        /// </summary>
        private BrandConstants()
        {
        }
    }
}
