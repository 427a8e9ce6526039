/*
 * Hosts one AnnotationControl as the only visual and logical child of an adorner and places it at
 * a stored point. The constructor builds the control from the caller's annotation, styles and
 * editable flag. Measure passes the constraint straight to the control. Arrange puts the control's
 * top-left corner at _location and gives it the full final size. Callers move the note with
 * UpdateTextLocation, turn double-click editing on or off with OpenEdit, and end an edit with
 * LoseFocus, which focuses the control itself.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace SelmeVex.Src.CustomControls.Notation
{
    internal class AnnotationAdorner : Adorner
    {
        #region Data

        /// <summary>
        /// Top-left corner for the control, read on every arrange pass.
        /// </summary>
        private Point _location;
        private readonly AnnotationControl _control;
        private ArrayList _logicalChildren;

        #endregion // Data

        #region Constructor

        public AnnotationAdorner( Annotation annotation, FrameworkElement adornedElement, Style annotationStyle, Style annotationEditorStyle, Point location, bool editable )
            : base( adornedElement )
        {
            _location = location;

            _control = new AnnotationControl( annotation, annotationStyle, annotationEditorStyle, editable );
            // Registering the control as both logical and visual child lets layout, rendering and
            // logical-tree walks reach it.
            AddLogicalChild(_control);
            AddVisualChild(_control);
        }

        #endregion // Constructor

        #region Public Interface

        public void UpdateTextLocation( Point newLocation )
        {
            _location = newLocation;
            _control.InvalidateArrange();
        }

        public void LoseFocus()
        {
            _control.Focus();
        }

        public void OpenEdit(bool open)
        {
            _control.Editable = open;
        }
        #endregion // Public Interface

        #region Base Class Overrides

        protected override Size MeasureOverride( Size constraint )
        {
            _control.Measure( constraint );
            return _control.DesiredSize;
        }

        protected override Size ArrangeOverride( Size finalSize )
        {
            var rect = new Rect( _location, finalSize );
            _control.Arrange( rect );
            return finalSize;
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        /// <summary>
        /// Only index 0 exists, which matches the VisualChildrenCount of 1.
        /// </summary>
        protected override Visual GetVisualChild( int index )
        {
            if( index != 0 )
            {
                throw new ArgumentOutOfRangeException( "index" );
            }

            return _control;
        }

        protected override IEnumerator LogicalChildren
        {
            get
            {
                if( _logicalChildren == null )
                {
                    _logicalChildren = new ArrayList { _control };
                }

                return _logicalChildren.GetEnumerator();
            }
        }
        #endregion // Base Class Overrides
    }
}
