using System.Collections.Generic;
using System.Windows.Forms;

namespace dravalix.controls.collections
{
    /// <summary>
    /// The keys that make a field of a FlexFieldControl hand the focus to the next field, for
    /// example '.' in an IP address.
    /// </summary>
    internal class EventInterceptManager
    {
        private readonly List<KeyEventArgs> _cedeKeys = new List<KeyEventArgs>();

        public void AddCedeKeyEvent(KeyEventArgs args)
        {
            if (!IsCedeKey(args))
            {
                _cedeKeys.Add(args);
            }
        }

        public void RemoveCedeKeyEvent(KeyEventArgs args)
        {
            _cedeKeys.RemoveAll(k => k.KeyData == args.KeyData);
        }

        public bool IsCedeKey(KeyEventArgs args)
        {
            return _cedeKeys.Exists(k => k.KeyData == args.KeyData);
        }
    }
}
