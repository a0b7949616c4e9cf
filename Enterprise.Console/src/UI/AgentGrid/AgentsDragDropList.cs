using System;
using System.Collections.Generic;
using Enterprise.Arsenal.Agent;

namespace Enterprise.Console.UI.AgentGrid
{
    /// <summary>
    /// The agents dragged from an agent grid onto a policy node of the site tree. The drop target
    /// finds it by its type in the drag data.
    /// </summary>
    [Serializable]
    public class AgentsDragDropList
    {
        public AgentsDragDropList(int capacity)
        {
            Agents = new List<AgentData>(capacity);
        }

        public List<AgentData> Agents { get; private set; }
    }
}
