/*
 * Holds fixed lists of identifier strings, each written as "ID.1." followed by a decimal number,
 * in public static string arrays with no methods, so any reading or matching of the lists happens
 * in code outside this class. Each array name joins two of a small set of prefixes such as surv,
 * monk, hunt, Gourm, Arti, Riv, Spear, Saint and Inv, and no pair of prefixes is used twice.
 * Because the arrays are static, they are built once when the type is first touched and then read
 * in place by every caller. Entries are not unique across arrays, and a few repeat inside one
 * array.
 */
using BepInEx;
using Menu;
using System.Runtime.Remoting.Messaging;
using System.Numerics;
using MoreSlugcats;

namespace PupOnHibernation
{
    /// <summary>
    /// The class is not static, but it has only static members, so an instance carries no data;
    /// callers read the lists directly, for example CombinationColors.survHunt. The fields are
    /// neither readonly nor copied on access, so replacing an element or the whole array at runtime
    /// changes what every other reader sees.
    /// </summary>
    public class CombinationColors
    {


        /// <summary>
        /// Names are case-sensitive and mix styles: the surv, monk and hunt groups start in
        /// lowercase, while the Gourm, Arti, Riv, Spear and Saint groups start in uppercase. A
        /// caller that builds a field name from parts must match that exact casing. Entries should
        /// be compared as whole strings, because some are prefixes of others: "ID.1.30" in survRiv
        /// is a prefix of "ID.1.30303" here, so a StartsWith test would wrongly treat them as the
        /// same.
        /// </summary>
        public static string[] survHunt = { "ID.1.16784", "ID.1.41741", "ID.1.34718", "ID.1.36164", "ID.1.26964", "ID.1.30303", "ID.1.5739", "ID.1.40122", "ID.1.7224", "ID.1.41448", "ID.1.76076", "ID.1.97922", "ID.1.65380", "ID.1.93222", "ID.1.92174" };
        public static string[] survGourm = { "ID.1.3670", "ID.1.17412", "ID.1.20098", "ID.1.28123", "ID.1.36350", "ID.1.36957", "ID.1.46199", "ID.1.29617", "ID.1.32733", "ID.1.15977", "ID.1.29198", "ID.1.31018", "ID.1.23472", "ID.1.42639", "ID.1.6852", "ID.1.10075", "ID.1.35507", "ID.1.5635", "ID.1.47079", "ID.1.19573", "ID.1.88816", "ID.1.97988", "ID.1.76090", "ID.1.99521" };
        public static string[] survArti = { "ID.1.441", "ID.1.29059", "ID.1.28690", "ID.1.25662", "ID.1.47115", "ID.1.43505", "ID.1.19686", "ID.1.47724", "ID.1.28883", "ID.1.17834" };
        /// <summary>
        /// "ID.1.30" is the short entry in the prefix example above. An exact equality test keeps
        /// it distinct from "ID.1.30303".
        /// </summary>
        public static string[] survRiv = { "ID.1.29436", "ID.1.4832", "ID.1.2030", "ID.1.6215", "ID.1.31685", "ID.1.17114", "ID.1.12957", "ID.1.30951", "ID.1.21660", "ID.1.30", "ID.1.2537", "ID.1.35139", "ID.1.11832", "ID.1.44730", "ID.1.11193", "ID.1.30935", "ID.1.49304", "ID.1.2930", "ID.1.32499", "ID.1.47531", "ID.1.864", "ID.1.6761", "ID.1.46565", "ID.1.36259", "ID.1.644565" };
        public static string[] survSpear = { "ID.1.12883", "ID.1.45554", "ID.1.49697", "ID.1.49453", "ID.1.40369", "ID.1.39681", "ID.1.20810", "ID.1.32943", "ID.1.23724", "ID.1.41760", "ID.1.30945", "ID.1.14900", "ID.1.2986", "ID.1.8874", "ID.1.48303", "ID.1.44717", "ID.1.36618", "ID.1.11200", "ID.1.38628", "ID.1.49375", "ID.1.15634", "ID.1.35439", "ID.1.24585", "ID.1.12027", "ID.1.43347", "ID.1.46571", "ID.1.30814", "ID.1.47926", "ID.1.44835", "ID.1.49179", "ID.1.18112", "ID.1.48008", "ID.1.48154", "ID.1.43579", "ID.1.12448", "ID.1.9354", "ID.1.39197", "ID.1.37599", "ID.1.32956", "ID.1.26838", "ID.1.37222", "ID.1.18337", "ID.1.4647", "ID.1.27458" };
        /// <summary>
        /// The last ten entries, from "ID.1.93422" to "ID.1.92964", also close monkSaint in the
        /// same order. An identifier in that run therefore belongs to both lists.
        /// </summary>
        public static string[] survSaint = { "ID.1.25204", "ID.1.8479", "ID.1.9607", "ID.1.42732", "ID.1.2066", "ID.1.47631", "ID.1.29680", "ID.1.43290", "ID.1.18214", "ID.1.15967", "ID.1.19099", "ID.1.35389", "ID.1.11335", "ID.1.49242", "ID.1.17315", "ID.1.6295", "ID.1.19162", "ID.1.2395", "ID.1.34202", "ID.1.5639", "ID.1.43614", "ID.1.18552", "ID.1.29317", "ID.1.28561", "ID.1.30367", "ID.1.16156", "ID.1.19409", "ID.1.40000", "ID.1.30395", "ID.1.10629", "ID.1.20099", "ID.1.17360", "ID.1.45952", "ID.1.39625", "ID.1.3330", "ID.1.39793", "ID.1.4658", "ID.1.16137", "ID.1.38983", "ID.1.43677", "ID.1.21100", "ID.1.1756", "ID.1.13155", "ID.1.49733", "ID.1.23064", "ID.1.8120", "ID.1.1637", "ID.1.34781", "ID.1.4074", "ID.1.36472", "ID.1.49372", "ID.1.17250", "ID.1.16106", "ID.1.15388", "ID.1.31326", "ID.1.40182", "ID.1.20133", "ID.1.26581", "ID.1.8251", "ID.1.20618", "ID.1.2257", "ID.1.26010", "ID.1.203", "ID.1.34764", "ID.1.28213", "ID.1.33208", "ID.1.38554", "ID.1.32199", "ID.1.35221", "ID.1.10979", "ID.1.44978", "ID.1.93422", "ID.1.86583", "ID.1.53923", "ID.1.54949", "ID.1.97011", "ID.1.97592", "ID.1.74475", "ID.1.64714", "ID.1.57796", "ID.1.92964" };
        public static string[] survInv = { "ID.1.33203", "ID.1.48618", "ID.1.34214", "ID.1.622", "ID.1.34677", "ID.1.16630", "ID.1.14265", "ID.1.2938", "ID.1.2046", "ID.1.23787", "ID.1.42894", "ID.1.2906", "ID.1.27267", "ID.1.47198", "ID.1.16511", "ID.1.48753", "ID.1.33600", "ID.1.11895", "ID.1.45912", "ID.1.49623", "ID.1.30740", "ID.1.38188", "ID.1.11132", "ID.1.49601", "ID.1.37022", "ID.1.48249", "ID.1.9036", "ID.1.5255", "ID.1.3638", "ID.1.30804", "ID.1.18939", "ID.1.225", "ID.1.20007", "ID.1.42600", "ID.1.48150", "ID.1.2310", "ID.1.32710", "ID.1.23931", "ID.1.5347", "ID.1.14753", "ID.1.39736", "ID.1.27254", "ID.1.17022", "ID.1.32598", "ID.1.21419", "ID.1.5368", "ID.1.22736", "ID.1.32665" };

        /// <summary>
        /// This is the only array that spells the second part as "Hunter" rather than "Hunt" or
        /// "hunt", so code that composes names from prefixes needs a separate case for it. Many of
        /// its entries also appear in monkGourm, monkArti and huntSaint.
        /// </summary>
        public static string[] monkHunter = { "ID.1.35639", "ID.1.38998", "ID.1.2295", "ID.1.24745", "ID.1.12374", "ID.1.5679", "ID.1.5181", "ID.1.34992", "ID.1.6664", "ID.1.23354", "ID.1.41505", "ID.1.27206", "ID.1.35070", "ID.1.48898", "ID.1.24340", "ID.1.45763", "ID.1.18882", "ID.1.7681", "ID.1.12402", "ID.1.25404", "ID.1.13405", "ID.1.34791", "ID.1.15400", "ID.1.17222", "ID.1.17467", "ID.1.15205", "ID.1.40324", "ID.1.9933", "ID.1.21405", "ID.1.23911", "ID.1.11532", "ID.1.47795", "ID.1.13407", "ID.1.49568", "ID.1.35855", "ID.1.31974", "ID.1.4011", "ID.1.7189", "ID.1.23794", "ID.1.22985", "ID.1.11521", "ID.1.44130", "ID.1.34756", "ID.1.14964" };
        /// <summary>
        /// The first 22 entries, up to "ID.1.14964", all appear in monkHunter, and only the last
        /// six are unique to this array. A lookup that checks monkHunter first will match those
        /// shared entries there and never reach this list.
        /// </summary>
        public static string[] monkGourm = { "ID.1.34791", "ID.1.15400", "ID.1.17467", "ID.1.15205", "ID.1.40324", "ID.1.9933", "ID.1.21405", "ID.1.23911", "ID.1.11532", "ID.1.47795", "ID.1.13407", "ID.1.49568", "ID.1.35855", "ID.1.31974", "ID.1.4011", "ID.1.7189", "ID.1.23794", "ID.1.22985", "ID.1.11521", "ID.1.44130", "ID.1.34756", "ID.1.14964", "ID.1.581", "ID.1.8425", "ID.1.15139", "ID.1.46681", "ID.1.4403", "ID.1.36381" };
        public static string[] monkArti = { "ID.1.2305", "ID.1.29712", "ID.1.34658", "ID.1.38847", "ID.1.45763", "ID.1.18882", "ID.1.7681", "ID.1.28141", "ID.1.12402", "ID.1.25404", "ID.1.13405", "ID.1.15336", "ID.1.6123", "ID.1.17222", "ID.1.37638", "ID.1.17467", "ID.1.11468", "ID.1.45143", "ID.1.27568", "ID.1.5553", "ID.1.47217", "ID.1.21405", "ID.1.21925", "ID.1.23261", "ID.1.9344", "ID.1.13276" };
        public static string[] monkRiv = { "ID.1.28070", "ID.1.1813", "ID.1.233", "ID.1.2533", "ID.1.5288", "ID.1.28555", "ID.1.38589", "ID.1.2934", "ID.1.36826", "ID.1.26906", "ID.1.15088", "ID.1.29182", "ID.1.26269", "ID.1.25480", "ID.1.10327", "ID.1.26847", "ID.1.6077", "ID.1.29920", "ID.1.4711", "ID.1.29372", "ID.1.44721", "ID.1.25827", "ID.1.33654", "ID.1.33751", "ID.1.8506", "ID.1.21355", "ID.1.36047" };
        /// <summary>
        /// "ID.1.6123" also appears in monkArti. The membership test alone cannot tell which of the
        /// two lists a caller meant.
        /// </summary>
        public static string[] monkSpear = { "ID.1.37329", "ID.1.669", "ID.1.27124", "ID.1.32972", "ID.1.10112", "ID.1.32658", "ID.1.49911", "ID.1.27623", "ID.1.35175", "ID.1.11008", "ID.1.2975", "ID.1.17477", "ID.1.40819", "ID.1.18595", "ID.1.6123", "ID.1.38073", "ID.1.32990", "ID.1.877", "ID.1.8351", "ID.1.3509", "ID.1.25795" };
        public static string[] monkSaint = { "ID.1.14338", "ID.1.49436", "ID.1.19347", "ID.1.5546", "ID.1.30388", "ID.1.31873", "ID.1.9241", "ID.1.8250", "ID.1.47899", "ID.1.18594", "ID.1.8779", "ID.1.1634", "ID.1.15307", "ID.1.10147", "ID.1.32167", "ID.1.43394", "ID.1.10314", "ID.1.7177", "ID.1.25800", "ID.1.17266", "ID.1.46960", "ID.1.2333", "ID.1.14274", "ID.1.45742", "ID.1.93422", "ID.1.86583", "ID.1.53923", "ID.1.54949", "ID.1.97011", "ID.1.97592", "ID.1.74475", "ID.1.64714", "ID.1.57796", "ID.1.92964" };
        public static string[] monkInv = { "ID.1.16661", "ID.1.40176", "ID.1.3987", "ID.1.33503", "ID.1.48625", "ID.1.25039", "ID.1.45310", "ID.1.4455", "ID.1.27576", "ID.1.1177", "ID.1.21112", "ID.1.25535", "ID.1.10888", "ID.1.8676", "ID.1.37576" };

        /// <summary>
        /// "ID.1.8104" appears twice, in the first and twelfth of the fifteen slots. A membership
        /// test is unaffected, but Length counts it twice, and a uniform pick by index returns it
        /// with probability 2/15 rather than 1/15. "ID.1.35639" and "ID.1.38998" are also the first
        /// two entries of monkHunter.
        /// </summary>
        public static string[] huntGourm = { "ID.1.8104", "ID.1.31165", "ID.1.24746", "ID.1.28395", "ID.1.45356", "ID.1.19137", "ID.1.29712", "ID.1.41707", "ID.1.22132", "ID.1.35639", "ID.1.38998", "ID.1.8104", "ID.1.6696", "ID.1.34967", "ID.1.27712" };
        public static string[] huntArti = { "ID.1.47644", "ID.1.1174", "ID.1.48227", "ID.1.14695", "ID.1.311", "ID.1.24694", "ID.1.21451", "ID.1.16450", "ID.1.15177", "ID.1.6136", "ID.1.15368", "ID.1.24222", "ID.1.25106", "ID.1.15094" };
        /// <summary>
        /// The entries "ID.1.12883", "ID.1.14900", "ID.1.44717" and "ID.1.36618" also appear in
        /// survSpear.
        /// </summary>
        public static string[] huntRiv = { "ID.1.40049", "ID.1.41113", "ID.1.38216", "ID.1.1877", "ID.1.27480", "ID.1.20487", "ID.1.10892", "ID.1.20846", "ID.1.12883", "ID.1.14900", "ID.1.44717", "ID.1.36618", "ID.1.48943", "ID.1.27307", "ID.1.44908", "ID.1.6433", "ID.1.49570", "ID.1.4044", "ID.1.12304", "ID.1.42446", "ID.1.39597", "ID.1.48801", "ID.1.17559", "ID.1.26508", "ID.1.36524", "ID.1.36520" };
        public static string[] huntSpear = { "ID.1.32737", "ID.1.32121", "ID.1.39302", "ID.1.29767", "ID.1.35072", "ID.1.512", "ID.1.28977", "ID.1.49856", "ID.1.32637", "ID.1.25045", "ID.1.33070", "ID.1.26796", "ID.1.17960", "ID.1.28556", "ID.1.42975", "ID.1.3315", "ID.1.23960", "ID.1.15286", "ID.1.29994", "ID.1.23194", "ID.1.14326", "ID.1.37832", "ID.1.49206", "ID.1.27274", "ID.1.45056", "ID.1.32858" };
        /// <summary>
        /// The first sixteen of the nineteen entries also appear in monkHunter. "ID.1.41707" and
        /// "ID.1.22132" also appear in huntGourm, so only "ID.1.49595" is unique to this list.
        /// </summary>
        public static string[] huntSaint = { "ID.1.38998", "ID.1.24745", "ID.1.12374", "ID.1.5679", "ID.1.5181", "ID.1.23354", "ID.1.35070", "ID.1.48898", "ID.1.45763", "ID.1.7681", "ID.1.12402", "ID.1.34791", "ID.1.15400", "ID.1.15205", "ID.1.9933", "ID.1.13407", "ID.1.41707", "ID.1.22132", "ID.1.49595" };
        /// <summary>
        /// Eleven entries, from "ID.1.42975" through "ID.1.32858", also appear in huntSpear. Most
        /// of its tail also matches GourmSpear, so an identifier here can match three lists at
        /// once.
        /// </summary>
        public static string[] huntInv = { "ID.1.15963", "ID.1.28446", "ID.1.42975", "ID.1.25975", "ID.1.3315", "ID.1.23960", "ID.1.15286", "ID.1.6834", "ID.1.29994", "ID.1.23194", "ID.1.14326", "ID.1.37956", "ID.1.20159", "ID.1.32571", "ID.1.49206", "ID.1.27274", "ID.1.45056", "ID.1.32858" };

        public static string[] GourmArti = { "ID.1.11498", "ID.1.31811", "ID.1.26250", "ID.1.26535", "ID.1.39978", "ID.1.2765", "ID.1.11114", "ID.1.760", "ID.1.36404", "ID.1.12210", "ID.1.33852", "ID.1.23996", "ID.1.3404" };
        public static string[] GourmRiv = { "ID.1.10468", "ID.1.26053", "ID.1.36080", "ID.1.31548", "ID.1.30442", "ID.1.27129", "ID.1.36195", "ID.1.37893", "ID.1.25902", "ID.1.40550", "ID.1.4829", "ID.1.32451" };
        /// <summary>
        /// Apart from "ID.1.7299", "ID.1.11922", "ID.1.18878", "ID.1.15201", "ID.1.34164" and
        /// "ID.1.22257", every entry also appears in huntInv or huntSpear.
        /// </summary>
        public static string[] GourmSpear = { "ID.1.29994", "ID.1.7299", "ID.1.23194", "ID.1.11922", "ID.1.14326", "ID.1.18878", "ID.1.37956", "ID.1.20159", "ID.1.15201", "ID.1.32571", "ID.1.27274", "ID.1.34164", "ID.1.45056", "ID.1.22257", "ID.1.32858" };
        public static string[] GourmSaint = { "ID.1.19488", "ID.1.30748", "ID.1.45745", "ID.1.12567", "ID.1.38792", "ID.1.6460", "ID.1.35938", "ID.1.3117", "ID.1.21079", "ID.1.13864", "ID.1.23350", "ID.1.27494", "ID.1.4294", "ID.1.43326", "ID.1.48436", "ID.1.27892", "ID.1.11287", "ID.1.21732", "ID.1.28714", "ID.1.9382", "ID.1.37903", "ID.1.20622" };
        /// <summary>
        /// "ID.1.15963" and "ID.1.28446" are shared with huntInv. "ID.1.7299", "ID.1.11922",
        /// "ID.1.32571" and "ID.1.34164" are shared with GourmSpear.
        /// </summary>
        public static string[] GourmInv = { "ID.1.15963", "ID.1.36532", "ID.1.3148", "ID.1.28446", "ID.1.7299", "ID.1.11922", "ID.1.32571", "ID.1.34164", "ID.1.46143", "ID.1.34662", "ID.1.3743" };

        public static string[] ArtiRiv = { "ID.1.41586", "ID.1.24161", "ID.1.41859", "ID.1.8038", "ID.1.5028", "ID.1.24828", "ID.1.21986", "ID.1.39265", "ID.1.21641", "ID.1.28471", "ID.1.30685", "ID.1.7396", "ID.1.20044", "ID.1.31383", "ID.1.38394", "ID.1.23767", "ID.1.49156", "ID.1.48537", "ID.1.590", "ID.1.39808", "ID.1.33771", "ID.1.2117", "ID.1.7865", "ID.1.40791", "ID.1.33249" };
        /// <summary>
        /// "ID.1.512" also appears in huntSpear. "ID.1.7705" and the run from "ID.1.64695" to
        /// "ID.1.24691" also appear in ArtiInv, but in a different order, so code must not rely on
        /// position to match the two lists.
        /// </summary>
        public static string[] ArtiSpear = { "ID.1.512", "ID.1.31349", "ID.1.29111", "ID.1.15732", "ID.1.11487", "ID.1.49856", "ID.1.7705", "ID.1.32637", "ID.1.6221", "ID.1.20877", "ID.1.33070", "ID.1.20930", "ID.1.64695", "ID.1.70251", "ID.1.97338", "ID.1.58240", "ID.1.87790", "ID.1.54302", "ID.1.99145", "ID.1.99319", "ID.1.56742", "ID.1.52570", "ID.1.24691", "ID.1.36991" };
        public static string[] ArtiSaint = { "ID.1.34275", "ID.1.4871", "ID.1.7513", "ID.1.41458", "ID.1.38922", "ID.1.34715", "ID.1.9163", "ID.1.36869", "ID.1.7934", "ID.1.49024", "ID.1.4056", "ID.1.49031", "ID.1.3513", "ID.1.13038", "ID.1.31357", "ID.1.14725", "ID.1.25454", "ID.1.41577" };
        public static string[] ArtiInv = { "ID.1.136", "ID.1.38895", "ID.1.8356", "ID.1.31916", "ID.1.29983", "ID.1.17450", "ID.1.2900", "ID.1.26192", "ID.1.8369", "ID.1.43990", "ID.1.49021", "ID.1.1628", "ID.1.31146", "ID.1.35327", "ID.1.43563", "ID.1.30779", "ID.1.16904", "ID.1.33843", "ID.1.40891", "ID.1.48822", "ID.1.43953", "ID.1.32121", "ID.1.10992", "ID.1.12680", "ID.1.2793", "ID.1.7705", "ID.1.21326", "ID.1.24691", "ID.1.56742", "ID.1.52570", "ID.1.64695", "ID.1.70251", "ID.1.97338", "ID.1.58240", "ID.1.87790", "ID.1.54302", "ID.1.99145", "ID.1.99319" };

        /// <summary>
        /// "ID.1.23931" and "ID.1.17022" also appear in survInv.
        /// </summary>
        public static string[] RivSpear = { "ID.1.33724", "ID.1.19581", "ID.1.23931", "ID.1.17022", "ID.1.17714", "ID.1.20873", "ID.1.25753", "ID.1.23948", "ID.1.28177", "ID.1.36557", "ID.1.7132", "ID.1.18032", "ID.1.13791", "ID.1.8042" };
        public static string[] RivSaint = { "ID.1.27810", "ID.1.36187", "ID.1.46522", "ID.1.12925", "ID.1.40183", "ID.1.40265", "ID.1.19296", "ID.1.22454", "ID.1.20205", "ID.1.15232", "ID.1.16516", "ID.1.30815", "ID.1.19117", "ID.1.16303", "ID.1.29233", "ID.1.43185", "ID.1.13839", "ID.1.34954", "ID.1.23512", "ID.1.42935", "ID.1.22121", "ID.1.11131", "ID.1.96388", "ID.1.81579", "ID.1.75847", "ID.1.88567", "ID.1.55182", "ID.1.68012", "ID.1.55296", "ID.1.87697", "ID.1.59049", "ID.1.87213" };
        public static string[] RivInv = { "ID.1.28112", "ID.1.40236", "ID.1.21778", "ID.1.23412", "ID.1.29400", "ID.1.32435", "ID.1.5242", "ID.1.28400", "ID.1.31105", "ID.1.48710", "ID.1.41833", "ID.1.33155", "ID.1.46137", "ID.1.29458", "ID.1.14376", "ID.1.4060", "ID.1.16374", "ID.1.22708", "ID.1.7687", "ID.1.30107" };

        public static string[] SpearSaint = { "ID.1.6080", "ID.1.324", "ID.1.19533", "ID.1.32166", "ID.1.31957", "ID.1.38663", "ID.1.42984", "ID.1.6724", "ID.1.4949", "ID.1.49545", "ID.1.4083", "ID.1.9021", "ID.1.48726", "ID.1.29621", "ID.1.38985", "ID.1.19951", "ID.1.15505", "ID.1.21951" };
        /// <summary>
        /// With nine entries, this is the shortest list, so an index chosen for it must stay
        /// between 0 and 8. A bound taken from a longer array would throw IndexOutOfRangeException
        /// here.
        /// </summary>
        public static string[] SpearInv = { "ID.1.48539", "ID.1.37522", "ID.1.36932", "ID.1.30536", "ID.1.35806", "ID.1.15337", "ID.1.2597", "ID.1.45429", "ID.1.29125" };
        /// <summary>
        /// Lengths differ from list to list. Every caller should take the bound from this array's
        /// own Length instead of assuming a shared size.
        /// </summary>
        public static string[] SaintInv = { "ID.1.46469", "ID.1.18055", "ID.1.14873", "ID.1.47231", "ID.1.22425", "ID.1.40194", "ID.1.45463", "ID.1.14841", "ID.1.16910", "ID.1.12880", "ID.1.36758", "ID.1.9475", "ID.1.44372", "ID.1.45172", "ID.1.35587", "ID.1.11009", "ID.1.44898", "ID.1.11755", "ID.1.29740", "ID.1.21278", "ID.1.35501", "ID.1.33391", "ID.1.35578" };
    }




}
