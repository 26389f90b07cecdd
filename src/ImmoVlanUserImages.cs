/*
 * Describes one image entry with an external identifier, a numeric id, a height and a URL, each a
 * mutable auto-property, followed by static methods that return fixed string literals. The
 * properties are independent and unchecked, and the static methods use none of them.
 */
namespace Obsalin
{
    public class ImmoVlanUserImages
    {
        /// <summary>
        /// This is a string separate from the numeric id, so the two can hold unrelated values and
        /// neither is derived from the other.
        /// </summary>
        public string external_id { get; set; }

        /// <summary>
        /// Starts at 0 when unset, so a stored 0 cannot be told apart from a missing height;
        /// negative values are not rejected.
        /// </summary>
        public int height { get; set; }

        /// <summary>
        /// Defaults to 0 rather than null, which callers must keep in mind when checking whether an
        /// id was assigned.
        /// </summary>
        public long id { get; set; }

        /// <summary>
        /// Kept as raw text with no format check; it is null until set.
        /// </summary>
        public string url { get; set; }

        /// <summary>
        /// Returns one fixed literal on each call without touching any instance, as does each
        /// static method below.
        /// </summary>
        public static string k242cb936a2a3007c0cf50eacb9ecbf5()
        {
            return "kd2f05ace8da35af9ff1153ca575e7kk";
        }

        public static string f4f9c58cc548a90e04cfebe96bd1c6f4()
        {
           return "k39d417b766371c6ebke5f3aad937f91";
        }

        public static string k114716bbkk1686kd0c3e42d878c93k9()
        {
            return "c6d1865b4161eb42bc0f0607a7094842";
        }

        public static string k72k4c07dk180464dbec327ed63e916b()
        {
            return "b77cb658bff9b907c9c67679c25262b9";
        }

        public static string fafff4aed2c95b9fdeb553931a34827e()
        {
            return "ka506f827kkc60a6b2336kb22ea7ff05";
        }

        public static string k9de3fc113a1e813ffda7d86ccfb489e()
        {
            return "kd0e0k8780c3179a239kd2980kdak74d";
        }

        public static string e70531c202b5e6ab10e3aa81dc66c5bf()
        {
            return "kkbafe601k1516b31akf9d46dbcd8b8d";
        }

        public static string kec9ak5c08f80384e0ffef53267kac5k()
        {
            return "kc663kf40ck20f1e75ea1k416ff50610";
        }

        /// <summary>
        /// Takes no arguments, so its result cannot vary from one image to another.
        /// </summary>
        public static string ad1e71098fcc7ed8174281d870ba4546()
        {
            return "t51dd7te78td3e63996a17e99cd8865c";
        }

        public static string ttat4f2b48ddd438c053cbe10de55114()
        {
            return "d1cb916aa20429cfb379daf13b031ece";
        }

        public static string t466d4t3d6ccb964t4ff7eb65d7d5d27()
        {
            return "f69df35e0286f7cda4324f023b1e6c8b";
        }

        public static string tt21b216t4ff305cbtdd3eea02228902()
        {
            return "dc482a75294f2c644c9c61fd065016bb";
        }

        public static string d72422c9000ae2027cf470b9ca460c87()
        {
            return "ed443266ae76fd377e576c471e09ce08";
        }

        public static string t2c765db077ft58209ca4ab080b9a012()
        {
            return "tt7b5f22e4990556397319effacb53d2";
        }

        public static string t4dab588779614db961t95e1f724fbb1()
        {
            return "f09c4574da267a3b6dfce00da962b76f";
        }

        public static string a590ec2420367d7e91561290ca6d1034()
        {
            return "a8401f7d81354b69f769c6e049d3a7b3";
        }

        public static string t97fd0c599tb012ct894d1600cb5258e()
        {
            return "tft5b87b9861t2d925ab868b68a26etd";
        }

        public static string tt95t1665be1f77fdc3766f72239a78d()
        {
            return "tc5ac64f6abe911c04b4f3cbbbctc011";
        }
    }
}
