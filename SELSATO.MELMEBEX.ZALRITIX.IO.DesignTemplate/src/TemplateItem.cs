/*
 * Represents one item placed in a design template, with its ID, caption, rule, type and variables,
 * built from a composition-item definition (CompItem). CreateFormItem turns the item into a form
 * item by cloning the definition's input elements and prefixing their names with the item ID.
 * CreateCompItem turns it back into a CompItem for auto-composition output. Variables are copied
 * one by one in both directions, while the element list is shared with its source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using SELSATO.MELMEBEX.ZALRITIX.IO.Common;
using SELSATO.MELMEBEX.ZALRITIX.IO.CompositionItem;
using SELSATO.MELMEBEX.ZALRITIX.IO.FormDefinition;

namespace SELSATO.MELMEBEX.ZALRITIX.IO.DesignTemplate
{
	/// <summary>
	/// [Serializable] lets DeepClone copy the item through BinaryFormatter, which serializes every
	/// field, the element list included.
	/// </summary>
	[Serializable]
	public class TemplateItem
	{
		private List<Object> formElements;
		private string id = String.Empty;
		private string caption = String.Empty;
		private string rule = String.Empty;
		private TemplateItemTypes type = TemplateItemTypes.CompositeItem;

		private List<TemplateItemVariable> variables
			= new List<TemplateItemVariable>();


		public TemplateItem() { }

		public TemplateItem(CompItem compItem)
		{
			this.Caption = compItem.Caption;
			this.ID = compItem.ID;
			this.Rule = compItem.Rule;
			this.Type = TemplateItemTypes.CompositeItem;

			this.AddVariables(compItem.Variables);

			// The element list is shared with the source CompItem, not copied; it is not written
			// to XML, so a loaded item takes it from the item definition in CreateFormItem.
			this.formElements = compItem.FormElements;
		}

		[XmlAttribute("id")]
		public string ID
		{
			get { return this.id; }
			set
			{
				if (this.id != value)
				{
					this.id = value;
				}
			}
		}

		[XmlAttribute("name")]
		public string Caption
		{
			get { return this.caption; }
			set
			{
				if (this.caption != value)
				{
					this.caption = value;
				}
			}
		}

		[XmlAttribute("rule")]
		public string Rule
		{
			get { return this.rule; }
			set
			{
				if (this.rule != value)
				{
					this.rule = value;
				}
			}
		}

		[XmlAttribute("type")]
		public TemplateItemTypes Type
		{
			get { return this.type; }
			set
			{
				if (this.type != value)
				{
					this.type = value;
				}
			}
		}

		[XmlElement("var")]
		public List<TemplateItemVariable> Variables
		{
			get { return this.variables; }
			set
			{
				if (this.variables != value)
				{
					this.variables = value;
				}
			}
		}

		/// <summary>
		/// フォーム定義に追加するFormItemを作成する
		/// </summary>
		/// <returns>作成したFormItem</returns>
		public FormItem CreateFormItem()
		{
			var result = new FormItem();

			result.Caption = new FormCaption();
			result.Caption.Value = Caption;

			result.Elements = new FormElements();

			result.Elements.Elements = new List<Object>();
			// Elements are not saved in Design.xml, so an item read from it takes those of its item
			// definition (comp_item.xml): the same rule, and the longest ID that the placed ID (the
			// definition's ID plus a number) starts with; an item with none has no elements.
			if (this.formElements == null)
			{
				var definitions = CompositionItemFile.Load();
				var definition = (definitions == null || definitions.Apps == null) ? null
					: CompItem.FindDefinition(definitions.Apps.Where(a => a.Items != null).SelectMany(a => a.Items), this.Rule, this.ID);
				// The list that was found is kept in the field, so later calls on this item reuse
				// it instead of loading the definitions again.
				this.formElements = (definition != null) ? definition.FormElements : new List<Object>();
			}
			foreach (var element in this.formElements)
			{
				Object newItem = null;
				// Types are matched exactly with GetType, so a subclass of one of the five element
				// types falls to the else branch and is dropped like any other type.
				if (element.GetType() == typeof(TextElement))
				{
					newItem = TextElement.DeepClone((TextElement)element);
					// Each element is cloned so that the definition's own element keeps its name.
					// A name that does not already start with the item ID gets the ID as a prefix:
					// with ID "addr1", "zip" becomes "addr1#zip", while "addr1#zip" stays as it
					// is. An empty ID matches at index 0, so names then stay unchanged.
					if (((TextElement)newItem).Name.IndexOf(this.ID) != 0)
					{
						((TextElement)newItem).Name = string.Format("{0}#{1}", this.ID, ((TextElement)element).Name);
					}
				}
				else if (element.GetType() == typeof(TextAreaElement))
				{
					newItem = TextAreaElement.DeepClone((TextAreaElement)element);
					if (((TextAreaElement)newItem).Name.IndexOf(this.ID) != 0)
					{
						((TextAreaElement)newItem).Name = string.Format("{0}#{1}", this.ID, ((TextAreaElement)element).Name);
					}
				}
				else if (element.GetType() == typeof(SelectElement))
				{
					newItem = SelectElement.DeepClone((SelectElement)element);
					if (((SelectElement)newItem).Name.IndexOf(this.ID) != 0)
					{
						((SelectElement)newItem).Name = string.Format("{0}#{1}", this.ID, ((SelectElement)element).Name);
					}
				}
				else if (element.GetType() == typeof(RadioButtonElement))
				{
					newItem = RadioButtonElement.DeepClone((RadioButtonElement)element);
					if (((RadioButtonElement)newItem).Name.IndexOf(this.ID) != 0)
					{
						((RadioButtonElement)newItem).Name = string.Format("{0}#{1}", this.ID, ((RadioButtonElement)element).Name);
					}
				}
				else if (element.GetType() == typeof(CheckBoxElement))
				{
					newItem = CheckBoxElement.DeepClone((CheckBoxElement)element);
					if (((CheckBoxElement)newItem).Name.IndexOf(this.ID) != 0)
					{
						((CheckBoxElement)newItem).Name = string.Format("{0}#{1}", this.ID, ((CheckBoxElement)element).Name);
					}
				}
				else
				{
					continue;
				}

				if (newItem != null)
				{
					result.Elements.Elements.Add(newItem);
				}
			}
			return result;
		}

		/// <summary>
		/// 自動構成で出力するCompItemを作成する
		/// </summary>
		/// <returns>作成したCompItem</returns>
		public CompItem CreateCompItem()
		{
			var result = new CompItem();
			// The element list is not passed on, so the new CompItem carries only the caption, ID,
			// rule and the variables copied below.
			result.Caption = this.caption;
			result.ID = this.id;
			result.Rule = this.rule;

			SetCompItemVariables(result);
			return result;
		}

		private void SetCompItemVariables(CompItem compItem)
		{
			foreach (var variable in this.variables)
			{
				SetCompItemVariable(compItem, variable);
			}
		}

		private void SetCompItemVariable(CompItem compItem, TemplateItemVariable variable)
		{
			// The variable list is created on first use, in case the new CompItem has none.
			if (compItem.Variables == null)
			{
				compItem.Variables = new List<CompItemVariable>();
			}

			var newItem = new CompItemVariable
			{
				ID = variable.ID,
				Type = variable.Type,
				Value = variable.Value,
			};
			compItem.Variables.Add(newItem);
		}

		private void AddVariables(List<CompItemVariable> variables)
		{
			foreach (var valiable in variables)
			{
				AddVariable(valiable);
			}
		}

		private void AddVariable(CompItemVariable variable)
		{
			if (this.Variables == null)
			{
				this.variables = new List<TemplateItemVariable>();
			}

			// Any variable whose SelectType is not SelectAndInput is stored as Select whatever its
			// declared Type. An empty or null Value falls back to DefaultValue, so a new item
			// starts with the definition's defaults.
			var newItem = new TemplateItemVariable
			{
				ID = variable.ID,
				Type = variable.SelectType != SelectTypes.SelectAndInput ? VariableTypes.Select : variable.Type,
				Value = string.IsNullOrEmpty(variable.Value) ? variable.DefaultValue : variable.Value,
			};
			this.Variables.Add(newItem);
		}

		/// <summary>
		/// Round-trips the item through BinaryFormatter in memory to get a copy that shares no
		/// objects with the source; the stream position is reset to 0 so that Deserialize reads
		/// from the start.
		/// </summary>
		public static TemplateItem DeepClone(TemplateItem source)
		{
			TemplateItem newTarget = null;
			using (MemoryStream stream = new MemoryStream())
			{
				BinaryFormatter formatter = new BinaryFormatter();
				formatter.Serialize(stream, source);
				stream.Position = 0;
				newTarget = (TemplateItem)formatter.Deserialize(stream);
			}
			return newTarget;
		}

		public TemplateItemVariable GetVariable(VariableID id)
		{
			// Converts the ID with its GetName extension and looks the item up by that string.
			return GetVariable(id.GetName());
		}

		public TemplateItemVariable GetVariable(string id)
		{
			// The query is deferred, so Count() and First() each run it. The first variable whose
			// ID matches, case included, is returned, or null if none matches.
			var results = from v in this.variables
										where string.Compare(v.ID, id) == 0
										select v;

			if (results.Count() == 0)
			{
				return null;
			}

			return results.First();

		}

		public string GetVariableValue(VariableID id)
		{
			return GetVariableValue(id.GetName());
		}

		public string GetVariableValue(string id)
		{
			// A missing variable yields an empty string, the same result as a variable with an
			// empty value.
			var valiable = GetVariable(id);
			if (valiable == null)
			{
				return string.Empty;
			}

			return valiable.Value;
		}
	}
}
