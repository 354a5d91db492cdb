/*
 * Keeps a registry that pairs WinForms tree nodes with one of three nested classification levels,
 * so a tree view can look up, replace, clone and walk up the level object behind any node.
 * ClassTreeNodeObject holds a node and at most one level object, and ClassTreeManager keeps a list
 * of these and finds entries by matching the node. Create builds an entry for the level below a
 * given node, but the entry joins the list only when passed to Add, which also sets the node text.
 * Lookups that find no entry log at Fatal level and return null or false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;
using SELSATO.MELMEBEX.ZALRITIX.Log;

namespace SELSATO.MELMEBEX.ZALRITIX.Design.FormDefinition
{
	/// <summary>
	/// Binds one tree node to one level object; at most one of the three fields is set, so the Is
	/// flags tell which level the entry holds.
	/// </summary>
	public class ClassTreeNodeObject
	{
		private TreeNode node;
		private FirstClass firstClass = null;
		private SecondClass secondClass = null;
		private ThirdClass thirdClass = null;

		public TreeNode Node
		{
			get => node;
			set
			{
				if (node != value)
					node = value;
			}
		}

		public object Class
		{
			get
			{
				if (IsFirstClass) return firstClass;
				if (IsSecondClass) return secondClass;
				if (IsThirdClass) return thirdClass;
				return null;
			}

			// Clears all three fields first so that at most one is ever set. The type must match
			// exactly: a subclass or any other type leaves all three null, and Class then reads
			// null.
			set
			{
				firstClass = null;
				secondClass = null;
				thirdClass = null;
				if (value == null) return;
				if (value.GetType() == typeof(FirstClass)) firstClass = (FirstClass)value;
				else if (value.GetType() == typeof(SecondClass)) secondClass = (SecondClass)value;
				else if (value.GetType() == typeof(ThirdClass)) thirdClass = (ThirdClass)value;
			}
		}


		public bool IsFirstClass => firstClass != null;
		public bool IsSecondClass => secondClass != null;
		public bool IsThirdClass => thirdClass != null;


		public ClassTreeNodeObject(TreeNode node, object cls)
		{
			this.node = node;
			Class = cls;
		}
	}

	public class ClassTreeManager
	{
		internal const string DefaultNodeText = "[分類名未設定]";
		/// <summary>
		/// Registered entries, searched linearly by node; when several share a node, the one added
		/// earliest wins.
		/// </summary>
		private System.Collections.Generic.List<ClassTreeNodeObject> objects = new System.Collections.Generic.List<ClassTreeNodeObject>();


		public ClassTreeManager()
		{
		}

		/// <summary>
		/// Picks the child level from the given node's position. A node with no parent yields a
		/// FirstClass, a registered first-level node a SecondClass, and a second-level node a
		/// ThirdClass. Any other node yields null. The result carries a fresh TreeNode and is not
		/// yet registered.
		/// </summary>
		public ClassTreeNodeObject Create(TreeNode node)
		{
			if (node.Parent == null)
			{
				// 第一分類の追加
				return new ClassTreeNodeObject(new TreeNode(), new FirstClass());
			}

			// IsFirstClass and IsSecondClass each log at Fatal level for an unregistered node, so
			// such a node logs twice before null is returned.
			if (IsFirstClass(node))
			{
				// 第二分類の追加
				return new ClassTreeNodeObject(new TreeNode(), new SecondClass());
			}

			if (IsSecondClass(node))
			{
				// 第三分類の追加
				return new ClassTreeNodeObject(new TreeNode(), new ThirdClass());
			}

			return null;
		}

		public void Add(TreeNode node, object cls)
		{
			Add(new ClassTreeNodeObject(node, cls));
		}

		public void Add(ClassTreeNodeObject obj)
		{
			// Class must be set, since its Caption is read. A null or empty caption shows
			// DefaultNodeText instead.
			var caption = ((FormClassBase) obj.Class).Caption;
			obj.Node.Text = string.IsNullOrEmpty(caption) ? DefaultNodeText : caption;
			objects.Add(obj);
		}

		public void Delete(TreeNode node)
		{
			var obj = GetObject(node);
			Delete(obj);
		}

		/// <summary>
		/// Removes only this entry; entries whose nodes sit below it in the tree stay in the list.
		/// </summary>
		public void Delete(ClassTreeNodeObject obj)
		{
			if (obj == null) return;
			objects.Remove(obj);
		}

		public ClassTreeNodeObject GetObject(TreeNode node)
		{
			if (node != null)
			{
				var hits = objects.Where((o) => o.Node.Equals(node));
				if (hits.Count() > 0)
				{
					return hits.First();
				}
			}

			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]オブジェクトが見つからない {0}", node);
			return null;
		}

		public object GetClass(TreeNode node)
		{
			if (node != null)
			{
				var hits = objects.Where((o) => o.Node.Equals(node));
				if (hits.Count() > 0)
				{
					return hits.First().Class;
				}
			}

			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]オブジェクトが見つからない {0}", node);
			return null;
		}

		public void SetClass(TreeNode node, object newClass)
		{
			if (node != null)
			{
				var hits = objects.Where((o) => o.Node.Equals(node));
				if (hits.Count() > 0)
				{
					// Replaces the level object but keeps the node, and unlike Add it leaves the
					// node text as it was.
					hits.First().Class = newClass;
					return;
				}
			}

			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]オブジェクトが見つからない {0}", node);
		}

		public object GetClassClone(TreeNode node)
		{
			if (node != null)
			{
				var hits = objects.Where((o) => o.Node.Equals(node));
				if (hits.Count() > 0)
				{
					return GetClassClone(hits.First());
				}
			}

			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]オブジェクトが見つからない {0}", node);
			return null;
		}

		/// <summary>
		/// Calls the DeepClone of whichever level type the entry holds. An entry holding no level
		/// logs and returns null.
		/// </summary>
		public object GetClassClone(ClassTreeNodeObject obj)
		{
			if (obj.IsFirstClass) return FirstClass.DeepClone((FirstClass)obj.Class);
			if (obj.IsSecondClass) return SecondClass.DeepClone((SecondClass)obj.Class);
			if (obj.IsThirdClass) return ThirdClass.DeepClone((ThirdClass)obj.Class);
			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]不明な分類レベル");
			return null;
		}

		public bool IsFirstClass(TreeNode node)
		{
			if (node != null)
			{
				var hits = objects.Where((o) => o.Node.Equals(node));
				if (hits.Count() > 0)
				{
					return hits.First().IsFirstClass;
				}
			}

			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]オブジェクトが見つからない {0}", node);
			return false;
		}

		public bool IsSecondClass(TreeNode node)
		{
			if (node != null)
			{
				var hits = objects.Where((o) => o.Node.Equals(node));
				if (hits.Count() > 0)
				{
					return hits.First().IsSecondClass;
				}
			}

			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]オブジェクトが見つからない {0}", node);
			return false;
		}

		public bool IsThirdClass(TreeNode node)
		{
			if (node != null)
			{
				var hits = objects.Where((o) => o.Node.Equals(node));
				if (hits.Count() > 0)
				{
					return hits.First().IsThirdClass;
				}
			}

			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]オブジェクトが見つからない {0}", node);
			return false;
		}

		/// <summary>
		/// Walks up the tree. A second-level entry finds its FirstClass at the parent node, and a
		/// third-level entry finds it at the grandparent. Both go through GetClass, so those
		/// ancestor nodes must be registered.
		/// </summary>
		public FirstClass GetFirstClass(ClassTreeNodeObject obj)
		{
			if (obj.IsFirstClass) return (FirstClass)obj.Class;
			if (obj.IsSecondClass) return (FirstClass)GetClass(obj.Node.Parent);
			if (obj.IsThirdClass) return (FirstClass)GetClass(obj.Node.Parent.Parent);
			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]不明な分類レベル");
			return null;
		}

		public SecondClass GetSecondClass(ClassTreeNodeObject obj)
		{
			if (obj.IsSecondClass) return (SecondClass)obj.Class;
			if (obj.IsThirdClass) return (SecondClass)GetClass(obj.Node.Parent);
			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]不明な分類レベル");
			return null;
		}

		/// <summary>
		/// Only the second and third levels are checked for Items; a first-level entry logs at
		/// Fatal level and returns false.
		/// </summary>
		public bool HasFormItem(ClassTreeNodeObject obj)
		{
			if (obj.IsSecondClass) return ((SecondClass)obj.Class).Items.Count > 0;
			if (obj.IsThirdClass) return ((ThirdClass)obj.Class).Items.Count > 0;
			JLogger.Logging(JLogger.LogLevel.Fatal, "[Fatal]不明な分類レベル");
			return false;
		}
	}
}
