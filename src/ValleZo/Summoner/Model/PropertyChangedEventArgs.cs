using System;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 通知属性变化
    /// </summary>
    public class PropertyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// the property name that has changed.
        /// </summary>
        private readonly string propertyName;

        /// <summary>
        /// Carries only a name, no old or new value, unlike ModelPropertyChangedEventArgs.
        /// </summary>
        public PropertyChangedEventArgs(string propertyName)
        {
            this.propertyName = propertyName;
        }

        public virtual string PropertyName
        {
            get { return propertyName; }
        }
    }
}
