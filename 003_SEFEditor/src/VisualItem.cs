/*
 * Wraps an effect element as a node in a bindable tree, raising change notifications for the
 * element, the selection and the child collection so bound views refresh. Removal keeps the visual
 * tree and the effect elements in step.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using TypeLib.EnumTypes;
using TypeLib.Talmerel.Effects;

namespace SEFEditor
{
    public class VisualItem : INotifyPropertyChanged
    {
        TypeLib.Talmerel.Effects.IEffectElement _element;
        bool _isSelected;
        ObservableCollection<VisualItem> _childs;
        VisualItem _parent;
        public VisualItem()
        {
            _childs = new ObservableCollection<VisualItem>();
        }
        public TypeLib.Talmerel.Effects.IEffectElement EffectElement { get => _element; set { _element = value; OnPropertyChanged(nameof(EffectElement)); } }
        public bool IsSelected { get => _isSelected; set {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            } }
        public ObservableCollection<VisualItem> Childs { get => _childs; set { _childs = value; OnPropertyChanged(nameof(Childs)); } }
        /// <summary>
        /// No notification is raised here, and CreateChild does not set it, so a child must have
        /// Parent assigned before RemoveItself can succeed.
        /// </summary>
        public VisualItem Parent { get => _parent; set { _parent = value; } }

        public VisualItem CreateChild()
        {
            VisualItem c = new VisualItem();
            _childs.Add(c);
            return c;
        }

        public bool RemoveChild(VisualItem item)
        {
            if (_element == null)
            {
                return false;
            }
            // The visual child is removed first, and the element link is removed only if that
            // succeeded. A node that is not a child returns false with nothing changed.
            if (_childs.Remove(item))
            {
                _element.RemoveChild(item.EffectElement);
                return true;
            }
            else return false;
        }
        public bool RemoveItself()
        {
            if(_parent==null||_element == null)
            {
                return false;
            }
            if (_parent.RemoveChild(this))
            {
                // By this point the parent has already detached this element from its own element;
                // the element is then told to remove itself.
                _element.RemoveItself();
                return true;
            }
            return false;
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}
