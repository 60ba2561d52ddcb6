/*
 * Keeps a list of access-group records whose names are unique, with lookup and removal by name.
 * Each group carries its codes, its terminals and a schedule for each weekday, with the schedule
 * values held as plain strings.
 */
namespace dravalix.presentation.view.access.wizard
{
    using System.Collections.Generic;
    using dravalix.datamodel;

    public class AccGroupList
    {
        private List<AccGroup> m_member = new List<AccGroup>();

        /// <summary>
        /// Adds a group only when no entry already has the same Name. A second group with a taken
        /// name is dropped silently, and the first one stays.
        /// </summary>
        public void Add(AccGroup ag)
        {
            if (Contains(ag.Name))
            {
                return;
            }

            m_member.Add(ag);
        }

        public void Remove(string name)
        {
            foreach(AccGroup ag in m_member)
            {
                if (ag.Name == name)
                {
                    m_member.Remove(ag);
                    // Returning right after Remove ends the loop before it takes another step,
                    // which would throw once the list has changed. It also means only the first
                    // match is removed.
                    return;
                }
            }
        }

        public List<AccGroup> Gets()
        {
            // Hands out the inner list itself, so items added through it skip the name check in
            // Add.
            return m_member;
        }

        public bool Contains(string name)
        {
            foreach (AccGroup ag in m_member)
            {
                if (ag.Name == name)
                {
                    return true;
                }
            }

            return false;
        }

        public int Count
        {
            get
            {
                return m_member.Count;
            }
        }
    }


    public class AccGroup
    {
        public string Code;
        public string Name;
        public string AccTimeCode;
        public string AccAreaCode;
        public string AccGroupCode;
        public Terminals AccTerminals;
        public AccTime AccTime;            
    }

    public class AccTime
    {
        public string HolGroup;
        public string Sun;
        public string Mon;
        public string Tue;
        public string Wed;
        public string Thu;
        public string Fri;
        public string Sat;
        public string Hol;        
    }
}
