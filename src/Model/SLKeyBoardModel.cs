/*
 * Holds one shared flag per letter key, A to Z, telling whether that key is held down, and raises
 * a change notice by property name each time a flag is set. A single instance is built in the
 * static constructor and reached through Instance; MainPage's key handlers write the flags and
 * KeyBoard uses the instance as its data context. Every setter stores the value and then notifies
 * without comparing it to the old value, so setting the same value again still raises a notice.
 */
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SilverlightCairngorm.Event;
using SilverlightCairngorm.Model;

namespace AphroditePiano.Model
{
    /// <summary>
    /// Adds only the 26 key flags and the singleton plumbing to ModelLocator, which supplies
    /// NotifyPropertyChanged.
    /// </summary>
    public class SLKeyBoardModel : ModelLocator
    {
        //单件实例
        private static readonly SLKeyBoardModel _instance;
        /// <summary>
        /// Never null, because the static constructor assigns _instance before any static member is
        /// first used.
        /// </summary>
        public static SLKeyBoardModel Instance
        {
            get { return _instance; }
        }
        /// <summary>
        /// Runs once, before Instance is first read.
        /// </summary>
        static SLKeyBoardModel()
        {
            _instance = new SLKeyBoardModel();
        }

        /// <summary>
        /// Private, so no code outside the class can make a second instance.
        /// </summary>
        private SLKeyBoardModel()
        {
        }

        #region ----------
        /// <summary>
        /// Backing fields are grouped by keyboard row, with the top row Q to P here; all start
        /// false, meaning not held.
        /// </summary>
        private bool _IsQDown = false;
        private bool _IsWDown = false;
        private bool _IsEDown = false;
        private bool _IsRDown = false;
        private bool _IsTDown = false;
        private bool _IsYDown = false;
        private bool _IsUDown = false;
        private bool _IsIDown = false;
        private bool _IsODown = false;
        private bool _IsPDown = false;

        /// <summary>
        /// Middle row, A to L.
        /// </summary>
        private bool _IsADown = false;
        private bool _IsSDown = false;
        private bool _IsDDown = false;
        private bool _IsFDown = false;
        private bool _IsGDown = false;
        private bool _IsHDown = false;
        private bool _IsJDown = false;
        private bool _IsKDown = false;
        private bool _IsLDown = false;

        /// <summary>
        /// Bottom row, Z to M.
        /// </summary>
        private bool _IsZDown = false;
        private bool _IsXDown = false;
        private bool _IsCDown = false;
        private bool _IsVDown = false;
        private bool _IsBDown = false;
        private bool _IsNDown = false;
        private bool _IsMDown = false;
        #endregion

        #region--------setter getter-------
        /// <summary>
        /// This pattern is shared by all 26 properties: write the backing field, then notify with a
        /// name string that must match the property name exactly, or bindings to it will not
        /// refresh.
        /// </summary>
        public bool IsQDown
        {
            set
            {
                this._IsQDown = value;
                // Notifies after the write, so a listener reading IsQDown in its handler sees the
                // new value.
                NotifyPropertyChanged("IsQDown");
            }
            get
            {
                return _IsQDown;
            }
        }

        /// <summary>
        /// Each flag is independent; holding Q and W together leaves both true.
        /// </summary>
        public bool IsWDown
        {
            set
            {
                this._IsWDown = value;
                NotifyPropertyChanged("IsWDown");
            }
            get
            {
                return _IsWDown;
            }
        }


        /// <summary>
        /// Pressing and releasing E raises two notices, first with IsEDown true, then with it
        /// false.
        /// </summary>
        public bool IsEDown
        {
            set
            {
                this._IsEDown = value;
                NotifyPropertyChanged("IsEDown");
            }
            get
            {
                return _IsEDown;
            }
        }

        public bool IsRDown
        {
            set
            {
                this._IsRDown = value;
                NotifyPropertyChanged("IsRDown");
            }
            get
            {
                return _IsRDown;
            }
        }


        public bool IsTDown
        {
            set
            {
                this._IsTDown = value;
                NotifyPropertyChanged("IsTDown");
            }
            get
            {
                return _IsTDown;
            }
        }

        public bool IsYDown
        {
            set
            {
                this._IsYDown = value;
                NotifyPropertyChanged("IsYDown");
            }
            get
            {
                return _IsYDown;
            }
        }

        /// <summary>
        /// The getter only reads the field, so reading raises no notice.
        /// </summary>
        public bool IsUDown
        {
            set
            {
                this._IsUDown = value;
                NotifyPropertyChanged("IsUDown");
            }
            get
            {
                return _IsUDown;
            }
        }

        public bool IsIDown
        {
            set
            {
                this._IsIDown = value;
                NotifyPropertyChanged("IsIDown");
            }
            get
            {
                return _IsIDown;
            }
        }

        public bool IsODown
        {
            set
            {
                this._IsODown = value;
                NotifyPropertyChanged("IsODown");
            }
            get
            {
                return _IsODown;
            }
        }

        /// <summary>
        /// Last of the top-row properties.
        /// </summary>
        public bool IsPDown
        {
            set
            {
                this._IsPDown = value;
                NotifyPropertyChanged("IsPDown");
            }
            get
            {
                return _IsPDown;
            }
        }

        /// <summary>
        /// Middle-row properties start here; MainPage's KeyDown sets them true and KeyUp sets them
        /// false.
        /// </summary>
        public bool IsADown
        {
            set
            {
                this._IsADown = value;
                NotifyPropertyChanged("IsADown");
            }
            get
            {
                return _IsADown;
            }
        }

        public bool IsSDown
        {
            set
            {
                this._IsSDown = value;
                NotifyPropertyChanged("IsSDown");
            }
            get
            {
                return _IsSDown;
            }
        }

        public bool IsDDown
        {
            set
            {
                this._IsDDown = value;
                NotifyPropertyChanged("IsDDown");
            }
            get
            {
                return _IsDDown;
            }
        }

        public bool IsFDown
        {
            set
            {
                this._IsFDown = value;
                NotifyPropertyChanged("IsFDown");
            }
            get
            {
                return _IsFDown;
            }
        }

        public bool IsGDown
        {
            set
            {
                this._IsGDown = value;
                NotifyPropertyChanged("IsGDown");
            }
            get
            {
                return _IsGDown;
            }
        }

        /// <summary>
        /// Setting IsHDown from code rather than from the keyboard notifies just the same.
        /// </summary>
        public bool IsHDown
        {
            set
            {
                this._IsHDown = value;
                NotifyPropertyChanged("IsHDown");
            }
            get
            {
                return _IsHDown;
            }
        }

        public bool IsJDown
        {
            set
            {
                this._IsJDown = value;
                NotifyPropertyChanged("IsJDown");
            }
            get
            {
                return _IsJDown;
            }
        }

        public bool IsKDown
        {
            set
            {
                this._IsKDown = value;
                NotifyPropertyChanged("IsKDown");
            }
            get
            {
                return _IsKDown;
            }
        }

        public bool IsLDown
        {
            set
            {
                this._IsLDown = value;
                NotifyPropertyChanged("IsLDown");
            }
            get
            {
                return _IsLDown;
            }
        }

        /// <summary>
        /// Bottom-row properties start here, in the same Z to M order as their fields.
        /// </summary>
        public bool IsZDown
        {
            set
            {
                this._IsZDown = value;
                NotifyPropertyChanged("IsZDown");
            }
            get
            {
                return _IsZDown;
            }
        }

        public bool IsXDown
        {
            set
            {
                this._IsXDown = value;
                NotifyPropertyChanged("IsXDown");
            }
            get
            {
                return _IsXDown;
            }
        }

        public bool IsCDown
        {
            set
            {
                this._IsCDown = value;
                NotifyPropertyChanged("IsCDown");
            }
            get
            {
                return _IsCDown;
            }
        }

        public bool IsVDown
        {
            set
            {
                this._IsVDown = value;
                NotifyPropertyChanged("IsVDown");
            }
            get
            {
                return _IsVDown;
            }
        }

        public bool IsBDown
        {
            set
            {
                this._IsBDown = value;
                NotifyPropertyChanged("IsBDown");
            }
            get
            {
                return _IsBDown;
            }
        }

        public bool IsNDown
        {
            set
            {
                this._IsNDown = value;
                NotifyPropertyChanged("IsNDown");
            }
            get
            {
                return _IsNDown;
            }
        }

        /// <summary>
        /// Last of the 26 flags; a new key needs a field, a property like these, and a case in each
        /// of MainPage's two key handlers.
        /// </summary>
        public bool IsMDown
        {
            set
            {
                this._IsMDown = value;
                NotifyPropertyChanged("IsMDown");
            }
            get
            {
                return _IsMDown;
            }
        }
        #endregion
    }
}
