/*
 * Two field-only classes hold a status or code, message text, and a reference or booking number.
 */
namespace SeldaRix
{
    public class BookingResponse
    {
        public int status;
        public string ErrorCode;
        public string ErrorMessage;
        public string ReturnReferenceNo;
    }

    public class getNewOnlineBookingNoResponse
    {
        public string Code;
        public string Message;
        public string BookingNo;

    }
}
