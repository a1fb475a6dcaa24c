/*
 * Holds an agent's name, ID and HP value. The constructor sets all three together, and public
 * setters allow them to change afterwards.
 */
namespace renroria.Models
{
    public class AgentDetails
    {
        public AgentDetails(string _Agentname, string _AgentID, string _AgentHP)
        {
            this._Agentname = _Agentname;
            this._AgentID = _AgentID;
            this._AgentHP = _AgentHP;
        }
        public string _Agentname { get; set; }
        public string _AgentID { get; set; }
        public string _AgentHP { get; set; }
    
    }
}
