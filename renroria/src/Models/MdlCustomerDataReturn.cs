/*
 * Holds one customer record as strings: transfer number and type, agent code, name, birth date,
 * contact, gender, email and creation time. No parsing is done here.
 */
namespace renroria.Models
{
    public class MdlCustomerDataReturn
    {
        public string TransferNo { get; set; }
        public string TransferType { get; set; }
        public string AgentCode { get; set; }
        public string AgentCustomerName { get; set; }
        public string DOB { get; set; }
        public string ContactNo { get; set; }
        public string Gender { get; set; }
        public string Email { get; set; }
        public string Created_DT { get; set; }

    }
}
