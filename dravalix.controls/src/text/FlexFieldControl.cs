using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using dravalix.controls.collections;

namespace dravalix.controls.text
{
	/// <summary>
	/// Contains and manages individual MaskedEditTextFields
	/// </summary>
	public class FlexFieldControl: UserControl
	{
		#region Constants

		private const int FIELD_GAP = 0;
		private const int CARET_HEIGHT = 1;
		private const string DEFAULT_SEPARATOR = @"/";

		#endregion

		#region Instance Variables

		/// <summary>
		/// Contains the TextField indexes, which have been overridden
		/// </summary>
		private int[] _overrides;

		private FlexFieldManager _flexFieldManager;

		#endregion Instance Variables

        #region Constructors

        /// <summary>
		/// Inits the Control with a single TextField
		/// </summary>
		public FlexFieldControl()
		{
			// The manager must exist before Init and MinimumSize, which read it.
			_flexFieldManager = new FlexFieldManager( this);
			Init();
            // Replaces the 40×20 size from Init with the size the manager computes for its fields.
            Size = MinimumSize;
        }

		/// <summary>
		/// Inits the Control with any number of TextFields
		/// </summary>
		/// <param name="fieldCount"></param>
		public FlexFieldControl( int fieldCount)
		{
			_flexFieldManager = new FlexFieldManager( this, fieldCount);
			Init();
            Size = MinimumSize;
        }

		#endregion Constructors

		#region Initialization

		private void Init()
		{
			Size = new System.Drawing.Size( 40, 20);
		}

        #endregion Initialization

        #region Properties

		/// <summary>
		/// The minimum size of the control
		/// </summary>
		public override System.Drawing.Size MinimumSize
		{
            // Always computed from the fields. A value passed to the setter is stored in base but
            // never returned here.
            get
            {
                return new System.Drawing.Size( _flexFieldManager.GetMinimumWidth(),
                                                _flexFieldManager.GetMinimumHeight());
            }
            set
            {
                base.MinimumSize = value;
            }
		}

        /// <summary>
		/// Inhibits the resizing of the control if true
		/// </summary>
		public bool InhibitResize { get; set; }

        /// <summary>
		/// Gets the number of fields in the control
		/// </summary>
        public int FieldCount 
		{
			get
			{
				return _flexFieldManager.FieldCount;
			}
			// Changing the count goes through the manager. Field settings such as lengths and
			// ranges are applied afterwards by callers.
			set
			{
				_flexFieldManager.SetFieldCount( value);
			}
		}

        /// <summary>
        /// Lets Tab move from field to field inside the control. When false only the first field
        /// is a tab stop, so Tab leaves the control.
        /// </summary>
        public bool AllowInternalTab
        {
            get
            {
                return _allowInternalTab;
            }
            set
            {
                _allowInternalTab = value;
                if (_flexFieldManager != null)
                {
                    _flexFieldManager.SetTabStops(value);
                }
            }
        }
        private bool _allowInternalTab;

        /// <summary>
        /// Keeps the height at the minimum height that the font and border need.
        /// </summary>
        public bool AutoHeight
        {
            get
            {
                return _autoHeight;
            }
            set
            {
                _autoHeight = value;
                if (value && _flexFieldManager != null)
                {
                    Height = MinimumSize.Height;
                }
            }
        }
        private bool _autoHeight;

        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                _readOnly = value;
                if (_flexFieldManager != null)
                {
                    _flexFieldManager.SetReadOnly(value);
                }
            }
        }
        private bool _readOnly;

        /// <summary>
        /// The fields joined by their separators, e.g. "192.168.0.10" or "09:30~18:00". Setting
        /// it splits the text at the separators into the fields.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return _flexFieldManager == null ? string.Empty : _flexFieldManager.GetText();
            }
            set
            {
                if (_flexFieldManager != null)
                {
                    _flexFieldManager.SetText(value);
                }
            }
        }

        #endregion Properties

        #region Field events

        /// <summary>
        /// The fields hold the focus, so their keys, mouse presses and text changes are raised as
        /// this control's own events.
        /// </summary>
        internal void AttachField(TextBox field)
        {
            field.KeyDown += (s, e) => OnKeyDown(e);
            field.KeyUp += (s, e) => OnKeyUp(e);
            field.KeyPress += (s, e) => OnKeyPress(e);
            field.MouseDown += (s, e) => OnMouseDown(e);
            field.TextChanged += (s, e) => OnTextChanged(e);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (_flexFieldManager != null)
            {
                _flexFieldManager.LayoutFields();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (_autoHeight && _flexFieldManager != null)
            {
                Height = MinimumSize.Height;
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // A TextBox takes no transparent colour, so the fields keep theirs until an opaque one comes.
            if (_flexFieldManager != null && BackColor.A == 255)
            {
                _flexFieldManager.SetBackColor(BackColor);
            }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (_autoHeight && _flexFieldManager != null)
            {
                height = MinimumSize.Height;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        #endregion Field events

        #region Public Methods

        /// <summary>
		/// Selects the next text field or if last it selects the first.
		/// </summary>
		public void SelectNext()
		{
			_flexFieldManager.SelectTextField( this, Direction.Next);
		}

		/// <summary>
		/// Selects the last selected edit field or if no field has been selected
		/// it selects the first.
		/// </summary>
		public void SelectLastSelectedField()
		{
			_flexFieldManager.SelectTextField( this, Direction.Last);
		}

		// Indicates if the Enter key or tab, or Carriage Return caused an
		// exit from the control
		public bool CedeEnter { get; set; }

        /// <summary>
        /// Selects the contents of the text field at the
        /// given relative position.
        /// </summary>
        /// <param name="fieldIndex"></param>
        public void SelectField( int fieldIndex)
		{
			_flexFieldManager.SelectField( fieldIndex);
		}
    	/// <summary>
        /// Clears the selection 
        /// </summary>
        public void Unselect()
        {
            _flexFieldManager.Unselect( this);
        }
 		#endregion Public Methods

        #region Public Methods

        /// <summary>
        /// Returns the current Text of the MaskedEditTextField at the specified index.
        /// </summary>
        /// <param name="fieldRelativePosition"></param>
        /// <returns></returns>
        public string GetFieldText( int fieldRelativePosition)
		{
			return _flexFieldManager.GetFieldText( fieldRelativePosition);
		}

		/// <summary>
		/// Sets the text of the text field at the given index 
		/// relative to the first field in the control.
		/// </summary>
		/// <param name="fieldRelativePosition"></param>
		/// <param name="value"></param>
		public void SetFieldText( int fieldRelativePosition, string value)
		{
			_flexFieldManager.SetFieldText( fieldRelativePosition, value);
		}
        /// <summary>
        /// Sets the color of the Fore  color of the display text 
        /// </summary>
        /// <param name="fieldRelativePosition"></param>
        /// <param name="value"></param>
        public void SetTextColor( int fieldRelativePosition, Color value)
        {
            _flexFieldManager.SetTextColor( fieldRelativePosition, value);
        }



		/// <summary>
		/// Returns the char available at a relative position returning
		/// the string length available or to the last character if the 
		/// total field length is exceeded returning -1 if the space is
		/// not found.
		/// </summary>
		/// <param name="fieldRelativePosition"></param>
		/// <returns></returns>
		public int GetFieldNumberAvailableChars( int fieldRelativePosition)
		{
			return _flexFieldManager.GetFieldNumberAvailableChars( fieldRelativePosition);
		}

        /// <summary>
        /// Gets the value of the field based on its numeric type
        /// </summary>
        /// <param name="fieldRelativePosition"></param>
        /// <returns></returns>
        public object GetFieldValue(int fieldRelativePosition)
        {
            return _flexFieldManager.GetFieldValue(fieldRelativePosition);
        }

        /// <summary>
        /// Indicates if the string is parsable based on the field's numeric type
        /// </summary>
        /// <param name="fieldRelativePosition"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool IsFieldTextParsable(int fieldRelativePosition, string text)
        {
            return _flexFieldManager.IsFieldParsible(fieldRelativePosition, text);
        }

		/// <summary>
		/// Indicates if the control is full.  Is considered full when
		/// no remaining fields can accept data.
		/// </summary>
		public bool IsFull()
		{
			return _flexFieldManager.IsFull();
		}

		/// <summary>
		/// Returns true if the field contains any data.  Contains data
		/// includes any place holder characters such as @ or x.
		/// </summary>
		/// <returns></returns>
		public bool IsDirty()
		{
			return _flexFieldManager.IsDirty();
		}

        /// <summary>								
		/// Add the key arguments to the list of keys used to
		/// cede focus from the field.
		/// </summary>
		/// <param name="args"></param>
		public void AddCedeFocusKey( KeyEventArgs args)
		{
			_flexFieldManager.GetEventInterceptManager().AddCedeKeyEvent( args);
		}

        /// <summary>
        /// Sets the range for the field based on its numeric type
        /// </summary>
        /// <param name="fieldRelativePosition"></param>
        /// <param name="minimumValue"></param>
        /// <param name="maximumValue"></param>
        public void SetRange( int fieldRelativePosition, object minimumValue, object maximumValue)
        {
            _flexFieldManager.SetRange( fieldRelativePosition, minimumValue, maximumValue);
        }

        /// <summary>
		/// Removes the key arguments from the list of keys used to
		/// cede focus from the field.
		/// </summary>
		/// <param name="args"></param>
		public void RemoveCedeFocusKey( KeyEventArgs args)
		{
			_flexFieldManager.GetEventInterceptManager().RemoveCedeKeyEvent( args);
		}

        #endregion Public Methods

        #region Field Attribute Methods
		
		/// <summary>
		/// Sets the maximum length for all the fields to a single value
		/// </summary>
		/// <param name="maxLength"></param>
		public void SetMaxLength( int maxLength)
		{
			_flexFieldManager.SetMaxLength( maxLength);
		}

		/// <summary>
		/// Sets the maximum length for the field at the given position
		/// </summary>
		/// <param name="fieldRelativePosition"></param>
		/// <param name="maxLength"></param>
		public void SetMaxLength( int fieldRelativePosition, int maxLength)
		{
			_flexFieldManager.SetMaxLength( fieldRelativePosition, maxLength);
		}

		/// <summary>
		/// Sets the length for each of the field to individual values.  Array
		/// is zero based.
		/// </summary>
		/// <param name="maxLength"></param>
		public void SetMaxLength( int[] maxLength)
		{
			// A null array, or one whose length differs from FieldCount, throws before any field
			// changes.
			if( maxLength == null || maxLength.Length != _flexFieldManager.FieldCount)
			{
				throw new ArgumentException( "The value array is not equal to the number of fields");
			}

			_flexFieldManager.SetMaxLength( maxLength);
		}

		/// <summary>
		/// To be used with the FlexFieldControl and the SetMaxLength() method.
		/// This takes a single argument which is the maximum length of text
		/// which can appear in any one of the text fields.  All the text in
		/// the entire control can have larger length - if MaxTotalLength is set
		/// to the length of the total text in the control by 
		/// controlName.GetFieldManager().TextLength.
		/// Calling this has no effect on the actual length of the fields, 
		/// all fields are assumed to have a length of the argument.
		/// </summary>
		public void SetMaxTotalLength( int max)
		{
			_flexFieldManager.SetMaxTotalLength( max);
		}

		/// <summary>
		/// </summary>
		public void SetSeparatorText( string separatorText)
		{
			_flexFieldManager.SetSeparatorText( separatorText);
		}

		/// <summary>
		/// </summary>
		public void SetSeparatorText( int separatorIndex, string separatorText)
		{
			_flexFieldManager.SetSeparatorText( separatorIndex, separatorText);
		}

		/// <summary>
		/// </summary>
		public void SetMaskText( int maskIndex, string maskText)
		{
			_flexFieldManager.SetMaskText( maskIndex, maskText);
		}

		/// <summary>
		/// Sets if the field contains leading zeroes or not.  The default for this
		/// field is LEADING_ZEROES_ON
		/// </summary>
		/// <param name="flag"></param>
		public void SetLeadingZeros( bool flag)
		{
			_flexFieldManager.SetLeadingZeros( flag);
		}

		/// <summary>
		/// Sets if the field contains leading zeroes or not.  The default for this
		/// field is LEADING_ZEROES_ON
		/// </summary>
		/// <param name="fieldIndex"></param>
		/// <param name="flag"></param>
		public void SetLeadingZeros( int fieldIndex, bool flag)
		{
			_flexFieldManager.SetLeadingZeros( fieldIndex, flag);
		}

        #endregion Field Attribute Methods
    }
}
