/*
 * Shapes the booking reply and the login exchange. AWCResponseData carries a success flag, error
 * strings, a Data object with the docket id and awb_no, and any Labels. AWCTokenRequest and
 * AWCTokenResponse hold the login credentials and the token that comes back. All of these types
 * are plain property holders with no behaviour.
 */
namespace SeldaRix {
    public class AWCResponseData {
        public bool success { get; set; }
        public string[] errors { get; set; }
        public Data data { get; set; }
        public Label[] labels { get; set; }
        public object[] parcels { get; set; }
        /// <summary>
        /// ResponseCode is the only PascalCase property among the lowercase names here, and it
        /// reads as 0 when never set.
        /// </summary>
        public int ResponseCode { get; set; }
    }

    public class Data {
        public int docket_id { get; set; }
        public string awb_no { get; set; }
        public string entry_number { get; set; }
    }
    public class Label {
        /// <summary>
        /// label carries the label content as a string, file_type and filename describe it, and
        /// nothing here decodes that content.
        /// </summary>
        public string label { get; set; }
        public string file_type { get; set; }
        public string filename { get; set; }
    }

    
    public class AWCTokenRequest {
        public int company_id { get; set; }
        public string email { get; set; }
        public string password { get; set; }
    }

    public class AWCTokenResponse {
        public class AWCTokenHeader {
            public bool success { get; set; }
            public Data data { get; set; }
            public object[] errors { get; set; }

        }

        /// <summary>
        /// Inside AWCTokenResponse this nested Data hides SeldaRix.Data, so AWCTokenHeader.data
        /// refers to this login shape and not to the booking reply's Data.
        /// </summary>
        public class Data {


            public string id { get; set; }
            public string customer_id { get; set; }
            public string email { get; set; }
            public string user_fullname { get; set; }
            public string role { get; set; }
            /// <summary>
            /// token is the value returned by a successful login, and like every field here it
            /// stays null until set.
            /// </summary>
            public string token { get; set; }
            public string username { get; set; }

            public bool success { get; set; }

            public object[] errors { get; set; }
            
        }

    }

}
