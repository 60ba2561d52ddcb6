using System;

namespace dravalix.controls.text
{
    /// <summary>
    /// Carries the details of a focus hand-off between fields. It holds an action, a direction, a
    /// field index and a selection.
    /// </summary>
    internal class CedeFocusEventArgs : System.EventArgs
    {
        private Action _action;
        /// <summary>
        /// Gets the Action related to the CedeFocusEvent
        /// </summary>
        public Action Action
        {
            get
            {
                return _action;
            }
            set
            {
                _action = value;
            }
        }
        private Direction _direction;
        /// <summary>
        /// Gets the Direction related to the CedeFocusEvent
        /// </summary>
        public Direction Direction
        {
            get
            {
                return _direction;
            }
            set
            {
                _direction = value;
            }
        }

        /// <summary>
        /// Index of the field concerned, counted from the first field.
        /// </summary>
        private int _fieldIndex;
        /// <summary>
        /// Gets the FieldIndex related to the CedeFocusEvent
        /// </summary>
        public int FieldIndex
        {
            get
            {
                return _fieldIndex;
            }
            set
            {
                _fieldIndex = value;
            }
        }
        private Selection _selection;
        /// <summary>
        /// Gets the Selection related to the CedeFocusEvent
        /// </summary>
        public Selection Selection
        {
            get
            {
                return _selection;
            }
            set
            {
                _selection = value;
            }
        }
    }
}
