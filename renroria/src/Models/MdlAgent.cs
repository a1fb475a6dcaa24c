/*
 * A plain data holder for an agent's code, name, level code and phone.
 */
namespace renroria.Models
{
    public class MdlAgent
    {
        public string AgentCode { get; set; }
        public string FullName { get; set; }
        public string AgentLevelCode { get; set; }
        public string Tel { get; set; }
    }
}
