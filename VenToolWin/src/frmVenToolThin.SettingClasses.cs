/*
 * Declares the setting types nested in frmVenToolThin. InitialValues is a flat holder with one
 * string property per setting, and each other class pairs a settable Name and Value with a fixed
 * EVA_50_Key. All but five InitialValues properties share their name with a class here, and no two
 * classes share a key. For classes named in key form, the key is the class name with every
 * underscore turned into an asterisk, so MA5_KSPL_03 gives "MA5*KSPL*03". For word-named classes
 * such as Kreditsystem, the key has to be read from the class itself.
 */
using Newtonsoft.Json;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using static System.Windows.Forms.AxHost;


namespace VenToolWin
{
    public partial class frmVenToolThin : Form
    {
        #region Classes
        /// <summary>
        /// Every property is a string with no initializer, so it is null, not empty, until
        /// assigned. Mischzahlung, MaxKredit, RueckgabeF, Akku and DA2_01_02_03_04 have no matching
        /// class below, so no EVA_50_Key in this file pairs with them.
        /// </summary>
        public class InitialValues
        {
            /// <summary>
            /// The word-named properties match classes near the end of the file, and their keys
            /// cannot be derived from the names; for example, MDB_Level maps to "MA5*GW120*04".
            /// </summary>
            public string MDB_Level { get; set; }
            public string Automatenprofil { get; set; }
            public string Automatenprofil1 { get; set; }
            public string Kreditsystem { get; set; }
            public string Verkaufsmodus { get; set; }
            public string Mischzahlung { get; set; }
            public string MaxKreditAnz { get; set; }
            public string MaxKredit { get; set; }
            public string Rueckgabe { get; set; }
            public string RueckgabeF { get; set; }
            public string Akku { get; set; }
            public string Sperrmaske { get; set; }
            public string SSL_Profil { get; set; }
            public string Netzauswahl { get; set; }
            public string CashSales { get; set; }
            public string Kartenlimit { get; set; }
            public string Aufbuchung { get; set; }
            public string MaxRueckAnz { get; set; }
            public string Wechselgeld { get; set; }
            public string MaxRueck { get; set; }
            public string Tastatur { get; set; }
            public string Flaschenruecknahme { get; set; }
            /// <summary>
            /// VenCubeNumber and VenCubeSoftware are the only entries whose classes use CB1 keys.
            /// </summary>
            public string VenCubeNumber { get; set; }
            public string VenCubeSoftware { get; set; }
            /// <summary>
            /// This is an ordinary auto-property despite the line break; the brace block on the
            /// following lines belongs to it.
            /// </summary>
            public string MA5_GW112_0_01

            { get; set; }

            public string MA5_GW112_0_02 { get; set; }
            public string MA5_CGW_01 { get; set; }
            public string MA5_AUTOMAT_03 { get; set; }
            public string MA5_OTRA_01 { get; set; }
            public string MA5_KSK_01 { get; set; }
            public string MA5_KSK_02 { get; set; }
            public string MA5_KSPL_01 { get; set; }
            public string MA5_KSPL_02 { get; set; }
            public string MA5_KSPL_03 { get; set; }
            public string MA5_KSPL_04 { get; set; }
            public string MA5_KSPL_05 { get; set; }
            public string MA5_KSPL_06 { get; set; }
            public string DA1_01_02_03 { get; set; }
            public string DA2_01_02_03_04 { get; set; }
            public string MA5_GW110_01 { get; set; }
            public string MA5_DEV_01 { get; set; }
            public string MA5_CCEF_01 { get; set; }
            public string MA5_CLID_01 { get; set; }
            public string MA5_FTLB_01 { get; set; }
            public string MA5_FTLB_02 { get; set; }
            public string MA5_FTLB_03 { get; set; }
            public string MA5_KEY_01 { get; set; }
            public string MA5_KEY_02 { get; set; }
            public string MA5_KEY_03 { get; set; }
            public string MA5_KEY_04 { get; set; }
            public string MA5_KEY_05 { get; set; }
            public string MA5_KEY_06 { get; set; }
            public string MA5_KEY_07 { get; set; }
            public string MA5_GW73_01 { get; set; }
            public string CA15_01 { get; set; }
            public string CA1_01 { get; set; }
            public string BA1_01 { get; set; }
            public string MA5_AWI_01 { get; set; }
            public string MA5_AWI_02 { get; set; }
            public string MA5_GW95_01 { get; set; }
            public string MA5_GW95_02 { get; set; }
            public string MA5_MDBD_01 { get; set; }
            public string MA5_FTLB_04 { get; set; }
            public string MA5_GW120_07 { get; set; }
            public string MA5_GW98_01 { get; set; }
            public string ID4_01 { get; set; }
            public string MA5_GW120_06 { get; set; }
            public string MA5_CCRBLC_01 { get; set; }
            public string MA5_DST_01 { get; set; }

        }

        /// <summary>
        /// The key-named classes follow in an order unlike that of InitialValues; for nested types,
        /// declaration order has no effect.
        /// </summary>
        public class MA5_DST_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            /// <summary>
            /// Getter-only with an initializer, so every instance carries this key from
            /// construction, and no setter exists to change it.
            /// </summary>
            public string EVA_50_Key { get; } = "MA5*DST*01";

        }

        /// <summary>
        /// As in every class here, Name and Value have setters and no initializers, so both are
        /// null on a new instance.
        /// </summary>
        public class MA5_CCRBLC_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*CCRBLC*01";
        }
        /// <summary>
        /// This is one of five keys under MA5*GW120: 01 is Automatenprofil, 02 Automatenprofil1, 04
        /// MDB_Level, 06 this class and 07 MA5_GW120_07.
        /// </summary>
        public class MA5_GW120_06
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW120*06";
        }

        /// <summary>
        /// Completes the FTLB series, whose 01 to 03 are declared further down; all four keys
        /// differ only in the last segment.
        /// </summary>
        public class MA5_FTLB_04
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*FTLB*04";
        }

        /// <summary>
        /// A two-segment key, "ID4*01", unlike the three-segment MA5 keys.
        /// </summary>
        public class ID4_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "ID4*01";
        }
        /// <summary>
        /// MA5*GW98*01 is a different key from Kreditsystem's MA5*GW99*01, despite the close
        /// numbers.
        /// </summary>
        public class MA5_GW98_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW98*01";
        }
        public class MA5_GW120_07
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW120*07";
        }

        /// <summary>
        /// Despite the similar names, this key is unrelated to the MDB_Level class, whose key is
        /// MA5*GW120*04.
        /// </summary>
        public class MA5_MDBD_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*MDBD*01";
        }

        /// <summary>
        /// MA5_GW95_01 and MA5_GW95_02 share a prefix and differ only in the final segment.
        /// </summary>
        public class MA5_GW95_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW95*01";
        }
        public class MA5_GW95_02
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW95*02";
        }

        /// <summary>
        /// MA5*AWI*01 and MA5*AWI*02 are declared as a pair and differ only in their last segment.
        /// </summary>
        public class MA5_AWI_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*AWI*01";
        }
        public class MA5_AWI_02
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*AWI*02";
        }
        public class BA1_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "BA1*01";
        }
        /// <summary>
        /// CA1*01 and CA15*01 are distinct keys; "CA1" is only a prefix of "CA15", so comparing
        /// whole keys keeps them apart.
        /// </summary>
        public class CA1_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "CA1*01";
        }
        public class CA15_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "CA15*01";
        }

        public class MA5_GW73_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW73*01";
        }

        /// <summary>
        /// MA5_KEY_01 to MA5_KEY_07 are declared consecutively, with keys MA5*KEY*01 through
        /// MA5*KEY*07, and each matches an InitialValues property of the same name.
        /// </summary>
        public class MA5_KEY_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KEY*01";
        }
        public class MA5_KEY_02
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KEY*02";
        }
        public class MA5_KEY_03
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KEY*03";
        }
        public class MA5_KEY_04
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KEY*04";
        }
        public class MA5_KEY_05
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KEY*05";
        }
        public class MA5_KEY_06
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KEY*06";
        }
        public class MA5_KEY_07
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KEY*07";
        }

        /// <summary>
        /// FTLB 01 to 03 are declared here; the fourth, MA5_FTLB_04, is declared earlier.
        /// </summary>
        public class MA5_FTLB_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*FTLB*01";
        }
        public class MA5_FTLB_02
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*FTLB*02";
        }
        public class MA5_FTLB_03
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*FTLB*03";
        }

        public class MA5_CLID_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*CLID*01";
        }
        public class MA5_CCEF_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*CCEF*01";
        }
        public class MA5_DEV_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*DEV*01";
        }
        public class MA5_GW110_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW110*01";
        }

        /// <summary>
        /// A key-form name with four segments: each underscore maps to an asterisk, giving
        /// "DA1*01*02*03", so the naming rule holds beyond three parts.
        /// </summary>
        public class DA1_01_02_03
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "DA1*01*02*03";
        }

        /// <summary>
        /// Six consecutive classes, MA5_KSPL_01 to MA5_KSPL_06, whose keys differ only in the last
        /// segment.
        /// </summary>
        public class MA5_KSPL_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KSPL*01";
        }
        public class MA5_KSPL_02
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KSPL*02";
        }
        public class MA5_KSPL_03
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KSPL*03";
        }
        public class MA5_KSPL_04
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KSPL*04";
        }
        public class MA5_KSPL_05
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KSPL*05";
        }
        public class MA5_KSPL_06
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KSPL*06";
        }

        /// <summary>
        /// MA5_KSK_02 is declared before MA5_KSK_01; each class still carries its own key.
        /// </summary>
        public class MA5_KSK_02
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KSK*02";
        }
        public class MA5_KSK_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*KSK*01";
        }
        public class MA5_OTRA_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*OTRA*01";
        }
        /// <summary>
        /// MA5_AUTOMAT_03 is the only AUTOMAT class; no 01 or 02 exists in this file.
        /// </summary>
        public class MA5_AUTOMAT_03
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*AUTOMAT*03";
        }
        public class MA5_CGW_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*CGW*01";
        }
        /// <summary>
        /// The 0 in the name is a segment of its own, so the key is "MA5*GW112*0*01", with four
        /// segments.
        /// </summary>
        public class MA5_GW112_0_01
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW112*0*01";
        }
        public class MA5_GW112_0_02
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW112*0*02";
        }


        /// <summary>
        /// The word-named classes start here. Each key is fixed and unrelated to the class name, so
        /// renaming a class leaves its key unchanged, and changing a key means editing its
        /// initializer.
        /// </summary>
        public class MDB_Level
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW120*04";

        }
        public class Automatenprofil
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW120*01";

        }
        /// <summary>
        /// Automatenprofil1 holds key MA5*GW120*02, while Automatenprofil holds 01.
        /// </summary>
        public class Automatenprofil1
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW120*02";

        }
        public class Kreditsystem
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW99*01";

        }
        /// <summary>
        /// Verkaufsmodus is the only class whose key starts with MA1, and its key has just two
        /// segments.
        /// </summary>
        public class Verkaufsmodus
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA1*02";

        }
        /// <summary>
        /// InitialValues also has MaxKredit, which has no class here and so no key to pair with
        /// this one.
        /// </summary>
        public class MaxKreditAnz
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*LIM*01";

        }
        /// <summary>
        /// Only Rueckgabe carries a key; RueckgabeF in InitialValues has no class here.
        /// </summary>
        public class Rueckgabe
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW94*01";

        }

        /// <summary>
        /// Shares MA5*GW121 with Tastatur, which holds 02 and is declared further down.
        /// </summary>
        public class Sperrmaske
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW121*01";

        }
        /// <summary>
        /// SSL_Profil and Netzauswahl hold the 01 and 02 keys under MA5*MD4.
        /// </summary>
        public class SSL_Profil
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*MD4*01";

        }
        public class Netzauswahl
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*MD4*02";

        }

        /// <summary>
        /// The device number is element 01 of CB1; the software version is element 03
        /// (VenCubeSoftware).
        /// </summary>
        public class VenCubeNumber
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "CB1*01";

        }

        /// <summary>
        /// CB1 element 03, the value InitializeControls shows in lblVenCubeSoftware.
        /// </summary>
        public class VenCubeSoftware
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "CB1*03";

        }
        public class CashSales
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW133*01";

        }
        /// <summary>
        /// The keys MA5*GW2*01 here, MA5*GW3*01 for MaxRueck and MA5*GW4*01 for Wechselgeld use
        /// consecutive numbers. MaxRueckAnz uses MA5*GW37*01, which begins with the same "MA5*GW3"
        /// as MaxRueck's key.
        /// </summary>
        public class Kartenlimit
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW2*01";

        }
        /// <summary>
        /// MA5*GW101*01 is distinct from MA5_GW110_01's key, MA5*GW110*01, although the two use the
        /// same digits.
        /// </summary>
        public class Aufbuchung
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW101*01";

        }
        /// <summary>
        /// MaxRueckAnz and MaxRueck are separate classes with separate keys, despite the shared
        /// name stem.
        /// </summary>
        public class MaxRueckAnz
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW37*01";

        }
        public class MaxRueck
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW3*01";

        }
        public class Wechselgeld
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW4*01";

        }

        public class Tastatur
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*GW121*02";

        }
        /// <summary>
        /// This is the last setting class, and its key, MA5*FRA*01, is the only one with the FRA
        /// segment.
        /// </summary>
        public class Flaschenruecknahme
        {
            public string Name { get; set; }
            public string Value { get; set; }

            public string EVA_50_Key { get; } = "MA5*FRA*01";

        }

        #endregion
    }
}
