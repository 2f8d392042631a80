using System;
using Newtonsoft.Json;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmHutbayComSetting : UIEditForm
    {
        /// <summary>
        /// The reference is readonly, but the object it points to can still be edited. Callers read
        /// the edited values from here.
        /// </summary>
        public readonly AppSettings Settings;

        public FrmHutbayComSetting(AppSettings settings)
        {
            // Round-tripping through JSON gives the form its own copy, so edits change only
            // Settings and never the caller's instance. Only members Json.NET serializes are
            // carried over; the rest get their default values. A null settings serializes to
            // "null" and comes back as null.
            Settings = JsonConvert.DeserializeObject<AppSettings>(JsonConvert.SerializeObject(settings));
            InitializeComponent();
        }

        /// <summary>
        /// Each of these members returns a fixed literal, the same on every call.
        /// </summary>
        public static string cbf12c9f9a62d898cb99c105eb4ac19a() => "b6d823bb81cee888be77005794bc90c5";

        public static string dd0c2872337f1a6fe92e26b241b2cab6() => "q1ff0ab5qbc4e14a8f3qf4f8b78cc1fq";

        public static string qafcff7eab82b59ecafeqffa33d37687() => "a3f39189bc5d66c2402119bf8b79e183";

        public static string qbe6b2ecdb8423600c9aaqq2cq99fq5q() => "b828ed339808a78d7aad9de5b735106b";

        public static string qb67536056bc476bfcae7f9cd04fed0e() => "q2880b5f18q1fa7a2qb9c9daqe78505c";

        public static string qcf489b2bf9eeq2ded74259q4a7q5ec4() => "abb493ffb75f24ce964e2c1391c9e377";

        public static string be1c881b37c768aefc8b30ffa941962d() => "q6d2f1b210fea7da781d481fbq6cfbec";

        public static string qa1qeecc56e4dc2bqc910cec090cdqc4() => "dc8f3f205e364e2be287265043383cf6";

        public static string ff3be7324549d10b5d36c07f7dbf5ce5() => "qe82f68787qqq068bcqafd98acfc6a42";

        public static string f9f43cc46754607be5a2a9baa24cd1f5() => "qfqc6c44bab18dbdaa7b780e63f4deq7";

        public static string c343094341f95fa4f018ffcae12574c8() => "q5aqa96365q8e833bqd36568qac182d7";

        public static string ca4cdb72a22730807056ec7e5e87aea9() => "q16a1b66830d853d57f6eebqd79bae11";

        public static string d032169c79082266ffe20b80f3ff9640() => "q4dfa69f9f464fb6fq57a53f998f72dd";

        public static string c56bd4fc62b228d0a988203d6371cb82() => "b4f2ab001e88aa3675149442007212a3";

        public static string q532eqcb9eaad8d4641qacq6847dabe5() => "qa7e7929f5q77acq43q94q7a2qaff538";

        public static string fc42d1b34012a2cec2a3c376132cf451() => "qdb6cbf872d5d87qa65601aq8280807c";

        public static string d025e774619d84f17d75e7cb4916eb24() => "qf1f9f1dd9325e2871qb4b8aq17f677q";

        public static string f98f078273d1c5ac524bd6d51492f1a8() => "q0a293294cc8a48qea60495bf443c3e8";

        public static string e45f47cbbfde97395485551de703d855() => "q7c803f8201bb00724d0839q18704c8b";

        public static string qc274abf3fdfccafqqeb73cq31dq99ad() => "ec181dda0f85fbd95e24ecebb9d8107e";

        public static string bb7caec1a152fcf4e4d1d5861d716c56() => "c6548b97d29e5c28083e245f0d8b9b8b";

        public static string b257f83a3393a641b07aec1a6aa77dcf() => "ae0a3a9fbd99a4edbfd88bd49a0a8280";

        public static string q4f477a1e74ad4beaqe27a76eq39f48b() => "qq8qe1d47337153ba783136fa7097b9f";

        public static string e063253987a6c317506f77a6f9ef60e6() => "q4a12b6b5db9028989aqq6qeff0q87b9";
    }
}

internal class MarkerAttribute : Attribute
{
    public MarkerAttribute(string text)
    {
    }
}
