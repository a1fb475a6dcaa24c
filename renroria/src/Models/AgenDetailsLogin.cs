/*
 * Data shapes for agent lookups. AgenDetailsLogin receives the login reply, whose first element
 * the login screen copies into extras and preferences; CheckAgent wraps a list of AgentDetail.
 */
using System.Collections.Generic;

namespace renroria.Models
{
    public class AgenDetailsLogin
    {
        public string Updates { get; set; }
        public string TC_Url { get; set; }
        public string FullName { get; set; }
        public string AgentCode { get; set; }
        public string Tel { get; set; }
        public string GroupCode { get; set; }
        public string AgentLevelCode { get; set; }
    }

    class CheckAgent
    {
        public List<AgentDetail> lst;
    }

    public class AgentDetail
    {
        public string FullName { get; set; }
        public string AgentCode { get; set; }
        public string Tel { get; set; }
    }
}
