using System;
using System.Collections;

namespace SELSATO.Collections
{
	/// <summary>
	/// 内容が変更されたときに通知する ArrayList です
	/// </summary>
	public class AGArrayList : ArrayList
	{
		/// <summary>
		/// 追加、削除、置き換え、クリアの後に発生します
		/// (AddRange は読み込み用で、発生しません)
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// 要素を追加します
		/// </summary>
		public override int Add(object value)
		{
			int index = base.Add(value);
			OnChanged();
			return index;
		}

		/// <summary>
		/// 指定位置の要素を削除します
		/// </summary>
		public override void RemoveAt(int index)
		{
			base.RemoveAt(index);
			OnChanged();
		}

		/// <summary>
		/// 要素を取得または設定します
		/// </summary>
		public override object this[int index]
		{
			get { return base[index]; }
			set
			{
				base[index] = value;
				OnChanged();
			}
		}

		/// <summary>
		/// すべての要素を削除します
		/// </summary>
		public override void Clear()
		{
			base.Clear();
			OnChanged();
		}

		private void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}
}
