/*
 * Raises PropertyChanged from a lambda like () => Name, using the member's name as the property
 * name and the lambda's captured object as sender.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace SELSATO.MELMEBEX.ZALRITIX.Util
{
	/// <summary>
	/// PropertyChangedEventHandlerの拡張メソッド
	/// </summary>
	public static class PropertyChangedEventHandlerExtensions
	{
		public static void Raise<TResult>(this System.ComponentModel.PropertyChangedEventHandler _this, Expression<Func<TResult>> propertyName)
		{
			if (_this == null)
			{
				return;
			}

			var memberExp = propertyName.Body as MemberExpression ?? throw new ArgumentException();
			// The member must be read directly off a captured constant such as this; other lambda
			// shapes throw ArgumentException.
			var constantExp = memberExp.Expression as ConstantExpression ?? throw new ArgumentException();
			var target = constantExp.Value;
			_this(target, new PropertyChangedEventArgs(memberExp.Member.Name));
		}
	}
}
