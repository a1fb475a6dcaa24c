/*
 * Holds customer entry values, namely name, date, contact number, email, gender and phone choice,
 * all as strings with no checking or conversion.
 */
namespace renroria.Models
{
    public class MdlCustomerData
    {
        public string CustomerNAmeEdit { get; set; }
        public string CustomerDateTxt { get; set; }
        public string CustomerContNumberEdit { get; set; }
        public string CustomerEmailEdit { get; set; }
        public string spinner_Gender { get; set; }
        public string spinner_phone { get; set; }
    }
}
