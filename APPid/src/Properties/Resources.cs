/*
 * Gives lazy, shared access to the assembly's "Resources" resource set. The ResourceManager getter
 * builds the manager on first read and keeps it in a static field. Culture only stores a culture
 * value that callers can set and read back.
 */
using System.Globalization;
using System.Resources;


namespace APP_id.Properties
{
    internal class Resources
    {
        static System.Resources.ResourceManager _resMgr;
        static System.Globalization.CultureInfo _resCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((_resMgr == null))
                {
                    // Built on the first read only; every later read returns this same instance.
                    _resMgr = new global::System.Resources.ResourceManager("Resources", typeof(global::APP_id.Properties.Resources).Assembly);
                }
                return _resMgr;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resCulture;
            }
            set
            {
                _resCulture = value;
            }
        }
    }
}
