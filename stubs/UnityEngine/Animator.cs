// Stand-in for Unity's API (UnityEngine.Animator): no animation player; the host reads and resets set triggers.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        public float speed = 1;
        readonly HashSet<string> triggers = new HashSet<string>();

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void ResetTrigger(string name)
        {
            triggers.Remove(name);
        }

        public bool GetBool(string name)
        {
            return triggers.Contains(name);
        }
    }
}
