// Stand-in for the SilverlightCairngorm library, which no package registry serves. Written from
// this project's callers alone: the ModelLocator base of SLKeyBoardModel, and the namespaces that
// its files name in using directives.
using System.ComponentModel;

namespace SilverlightCairngorm.Model
{
    /// <summary>
    /// Base of the shared models: tells bindings which property changed.
    /// </summary>
    public abstract class ModelLocator : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace SilverlightCairngorm.Control
{
}

namespace SilverlightCairngorm.Event
{
}
