/*
 * Pairs an old value and a new value with the object they came from.
 */
using System;
using System.Collections .Generic ;

namespace ValleZo.Summoner.Model
{
	/// <summary>
	/// 保存值的旧值、新值及来源对象
	/// </summary>
	public class Value2
	{
		public Object OldValue {get;set;}
		public Object NewValue {get;set;}
		public Object sourceObject {get;set;}
	}
}
