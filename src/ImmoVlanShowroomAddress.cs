/*
 * Holds a showroom address as plain, mutable string properties: a postal code, two address lines,
 * locality, city, state and coordinates. It also has a set of static methods that each return a
 * fixed string literal. Nothing here validates, parses or links the properties, so callers may set
 * and read them in any order, and each unset property stays null. The static methods take no
 * arguments and read no instance or shared state, so what they return never depends on any
 * object's property values.
 */
namespace Obsalin
{
    public class ImmoVlanShowroomAddress
    {
        /// <summary>
        /// Stored as a string, so leading zeros or letters pass through unchanged and no format
        /// check is made; it is null until assigned.
        /// </summary>
        public string Pincode { get; set; }

        /// <summary>
        /// The class puts no limit on length or content, and accepts empty or null text.
        /// </summary>
        public string addressLine1 { get; set; }

        /// <summary>
        /// This is handled the same way as addressLine1: any string, empty or null, is accepted,
        /// and neither line is built from the other.
        /// </summary>
        public string addressLine2 { get; set; }

        /// <summary>
        /// Locality, city and state are independent values, and setting one does not fill in or
        /// check the others.
        /// </summary>
        public string locality { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        /// <summary>
        /// Coordinates are strings rather than numbers, so no range check such as -90 to 90 for
        /// latitude happens here. Any caller doing arithmetic must parse them and decide how to
        /// handle null, empty or badly formatted text.
        /// </summary>
        public string latitude { get; set; }

        /// <summary>
        /// Longitude is stored unparsed, like latitude, and the two are not kept in step, so one
        /// can be set while the other stays null.
        /// </summary>
        public string longitude { get; set; }


        /// <summary>
        /// Because this is static, it is called on the type rather than on an address instance. It
        /// returns the same literal on every call and reads no property.
        /// </summary>
        public static string b2f33911f6bc9ee190285ce952ed0db6()
        {
            return "tf7dabd0a72fe793e4da7d567eed19a1";
        } 

        public static string t140te766ddbtc0beb4400e9dta660fa()
        {
            return "t0dbbc98841t4f57t4060c5ett3bd430";
        }

        public static string d3a174dcccfa4c556250406a7374bb7e()
        {
            return "e88e04e509f812269a79078f5f6ec43f";
        }

        public static string tf9a53b44t1b13528e2ete590e9b3ct3()
        {
           return "te862e98b2tt983a149bbdb826e3f6c6";
        }

        public static string t959bd13e52b9d245f6d93d4dt381de8()
        {
            return "a72f77482f061962a3bd3b4812ca1cd0";
        }

        public static string e76765d7f4c737b51ff105b7206b5b28()
        {
            return "td4404309ac991et2b43f15ct2a134dd";
        }

        public static string t9ddc48f9t7dc99498d8e4t1e408a1ae()
        {
            return "f60ccc8302999a40de7923a05277472e";
        }

        public static string a4cae06028b4db5c81d3f042fb864699()
        {
            return "te651c0f9dc4e9e40aa360e066148t8b";
        }

        public static string t1dtcbaa4f89da8b89a855etc4d96c56()
        {
            return "te02b297df1etd0t1e07b07a6at1d191";
        }

        public static string ad799674a5579f7b608b8204d148a079()
        {
            return "c8feb817125d4aaf9f26d065dc3f25fe";
        }

        public static string t49122ff48af3bf79629d4332161bf32()
        {
            return "tt71be74t18282be889ct97eb171ec26";
        }

        public static string td14460t995at01d2425805b51t258dc()
        {
            return "t5c5155475f8d18d4e0e01b2b820bd4t";
        }

        public static string tba8e5tb38fec589336fbf6t36c9520e()
        {
            return "fda3c99641183cb8c9bb61e5d85f54d2";
        }

        public static string t0f295bc34ae8t1a28c6609ad3cef2at()
        {
            return "e33276697a91e5499fd3d1b7343d677e";
        }

        public static string t37t6eb109t53061d8b5t77c98fd1eef()
        {
            return "c996a72ece64dabe3e646be6837ec0bd";
        }

        /// <summary>
        /// Like the members above it, this has no side effects, so calling it any number of times
        /// or in any order changes no state.
        /// </summary>
        public static string t7d19749caat509dcd19ddb6000tdff5()
        {
            return "t2b04dbd62f052d70fcd916ca55a4798";
        }

        public static string t45cd2d16df91ea011797e2b145d2e96()
        {
            return "tf1e4800aetdf48b28bbtd64e9d34da9";
        }

        public static string tc7ab57td28feddte6te84989e41abfa()
        {
            return "tdf3d2at9580821fe1dd2d8277dtft0d";
        }

        public static string tb546ea8474tb17te73b36tb2e35t57a()
        {
            return "t3b0fecb628f72817d33a6tc5e888etb";
        }

        public static string ta16a5e0886713ecf15fddff5f090b7d()
        {
            return "t095tfb7dde1471b9fc2ad9eb7tf177b";
        }

        public static string t22493a6t4e62b38dcctt9adf8f7c9bf()
        {
            return "t040737761d949da076675907b27bc5d";
        }

        public static string t09tfc25435tfddb8ted49ftc89ft1a2()
        {
            return "f37151fe1e2c96d56ae5b0e8ec1a30dc";
        }

        public static string t49d2a1bfcc8b1ddef3d0ee7b0d1fc85()
        {
            return "tec8fa2ff26172af9c9de3518ae2aee4";
        }

        /// <summary>
        /// It takes no input, so its result cannot vary with the address values held by any
        /// instance.
        /// </summary>
        public static string d56895e3f2f48650a2da6b6b3f524f71()
        {
           return "ff823a6a2975a4840e2449abb3c4b7fd";
        }

        public static string b8cf914e72342a16b9c9c99320abaa7c()
        {
            return "t16513dt3c43ct9150488d9tdc583776";
        }

        public static string tb6e7t5cb9tdfead2f269e88de0c1bbc()
        {
            return "d85c1d814d7acf8cd76a07cd4c7ad52c";
        }

        public static string eb3d586ade827dc742a46f94f7e06442()
        {
            return "ac74073d230c69c6b2bde098fa987b95";
        }

        public static string b900ac2920b7b0645e1081add6b035bb()
        {
            return "t108fc2846b1t67f7186a0e9b762f88e";
        }

        public static string t0cdadf954097t862557c8t90184b4b6()
        {
            return "t330d7bdd54384049825942c7f9bf2a3";
        }

        public static string tc2t126118f0ateetab33baf7b0f88ca()
        {
            return "efab6c7d2991d6c7c846e9072079fdb2";
        }

        public static string t4t7t69fcfabe68a3f5at8298eb38t4t()
        {
            return "t667bbaf14283ea1293ea23tfa6f7et2";
        }

        public static string tt47fad48de3dbca347b924104648a70()
        {
            return "cacee450745d6cfd98b870d46256e7d9";
        }

        public static string t1t2b33ada5d486f7d832b8at9b6ecf5()
        {
            return "cdea547fd5de123c5d2383d50294c702";
        }

        /// <summary>
        /// This is the last of the static literal getters, and its result is a constant string, so
        /// callers can rely on it being identical across calls.
        /// </summary>
        public static string f229c5bc3f4edbc6a720633e8687e6cb()
        {
           return "c3f7ba11863acd109990b2f420867ed5";
        }
    }
}
