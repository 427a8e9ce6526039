/*
 * One text note on a doodle canvas. The note is drawn by an AnnotationAdorner placed in the adorner
 * layer above the canvas element; the adorner's AnnotationControl binds two-way to Text and keeps
 * IsEdit in step with its edit mode. Delete removes the adorner, so the note disappears; SetLocation
 * moves it, and ChangeLocation makes a moved copy.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace SelmeVex.Src.CustomControls.Notation
{
    public class Annotation : INotifyPropertyChanged
    {
        private readonly AdornerLayer _adornerLayer;
        private readonly AnnotationAdorner _adorner;
        private readonly FrameworkElement _parent;
        private readonly Style _textStyle;
        private readonly Style _editStyle;
        private string _text;

        /// <param name="textStyle">style of the shown text (font size and colour already set by the caller)</param>
        /// <param name="editStyle">style of the editing TextBox</param>
        /// <param name="isLocal">a note made here starts in edit mode and can be edited</param>
        public Annotation(int id, string creatorId, Point location, FrameworkElement parent, Style textStyle, Style editStyle,
            double fontSize, Color color, string text, bool isLocal)
        {
            Id = id;
            CreatorId = creatorId;
            _text = text;
            _parent = parent;
            _textStyle = textStyle;
            _editStyle = editStyle;
            FontSize = fontSize;
            Foreground = color;
            Horizon = location.X;
            Vertical = location.Y;
            _adornerLayer = AdornerLayer.GetAdornerLayer(parent);
            _adorner = new AnnotationAdorner(this, parent, textStyle, editStyle, location, isLocal);
            if (_adornerLayer != null)
            {
                _adornerLayer.Add(_adorner);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; private set; }

        public string CreatorId { get; private set; }

        public double FontSize { get; private set; }

        public Color Foreground { get; private set; }

        /// <summary>
        /// Top-left corner of the note on the canvas (X and Y).
        /// </summary>
        public double Horizon { get; private set; }

        public double Vertical { get; private set; }

        /// <summary>
        /// True while the note's editor is open (set by AnnotationControl).
        /// </summary>
        public bool IsEdit { get; set; }

        public string Text
        {
            get { return _text; }
            set
            {
                if (_text != value)
                {
                    _text = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Text"));
                }
            }
        }

        /// <summary>
        /// Allows double-click editing (text tool selected).
        /// </summary>
        public void OpenEdit()
        {
            _adorner.OpenEdit(true);
        }

        public void CloseEdit()
        {
            _adorner.OpenEdit(false);
        }

        /// <summary>
        /// Takes focus off the editor, which ends editing (and deletes an empty note).
        /// </summary>
        public void LoseFocus()
        {
            _adorner.LoseFocus();
        }

        /// <summary>
        /// The same note (id, creator, styles, text) at another place, shown and not in edit mode;
        /// the caller deletes this one.
        /// </summary>
        public Annotation ChangeLocation(Point location)
        {
            return new Annotation(Id, CreatorId, location, _parent, _textStyle, _editStyle, FontSize, Foreground, Text, false);
        }

        public void SetLocation(Point location)
        {
            Horizon = location.X;
            Vertical = location.Y;
            _adorner.UpdateTextLocation(location);
        }

        public void Delete()
        {
            if (_adornerLayer != null)
            {
                _adornerLayer.Remove(_adorner);
            }
        }
    }
}
