/*
 * Holds a record of one property change that cannot be altered: the property name plus its old and
 * new values. ObjectBase.checkPropertyChanged builds it and passes it to PropertyChanged handlers;
 * the delegates below define the handler signatures.
 */
using System;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 通知model数据变化
    /// </summary>
    public class ModelPropertyChangedEventArgs : EventArgs
    {
        private readonly string propertyName; // 变化的属性名
        private readonly object oldValue; // 原始值
        private readonly object newValue; // 新值

        /// <summary>
        /// OldValue is null when the property had no earlier value, or when SetProperty was called
        /// without an objectSource.
        /// </summary>
        public ModelPropertyChangedEventArgs(string propertyName, object oldValue, object newValue)
        {
            this.propertyName = propertyName;
            this.newValue = newValue;
            this.oldValue = oldValue;
        }

        public virtual string PropertyName
        {
            get { return propertyName; }
        }

        public virtual object OldValue
        {
            get { return oldValue; }
        }

        public virtual object NewValue
        {
            get { return newValue; }
        }
    }
}
namespace ValleZo.Summoner.Model
{
	/// <summary>
	/// 模型属性已经更改的事件
	/// </summary>
	public delegate void ModelPropertyChangedEventHandler(object sender, ModelPropertyChangedEventArgs e);

	/// <summary>
	/// ModeleProperty更改回调函数
	/// </summary>
	public delegate void PropertyChangedEventHandler(object sender, PropertyChangedEventArgs e);

}
