/*
 * Converts business objects to XML and rebuilds them from XML by reflection. Serialization walks
 * public properties that carry the include-in-template attribute: simple values become text
 * elements, referenced business objects become their first primary key value, complex fields nest,
 * and entity lists become one child element per item. Deserialization streams the XML with an
 * XmlReader and keeps a DeserializationHelper holding a stack of open element names and a stack of
 * objects under construction. Each start, text and end node adjusts those stacks and two flags
 * that tell the next node whether it starts a collection item or holds a key to look up. New
 * objects come from a non-public static Create method on the target type, and the first entity
 * pushed is returned.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml.Linq;
using System.Xml;
using FensaFen.Persistence;
using System.IO;
using System.Reflection;
using System.Globalization;
using CYRETIX.Sequoia.BusinessObjectModel.Attributes;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	public class BusinessObjectSerializationFunctions
	{
		/// <summary>
		/// Returns the XML built by SerializeObject; both writers are disposed before the builder
		/// is read, so all output has been flushed into it.
		/// </summary>
		public static string Serialize(object objectToSerialize)
		{
			StringBuilder sBuilder = new StringBuilder();
			using (StringWriter textReader = new StringWriter(sBuilder))
			{
				using (XmlTextWriter writer = new XmlTextWriter(textReader))
				{
					XElement xml = SerializeObject(objectToSerialize);
					xml.Save(writer);
				}
			}
			return sBuilder.ToString();
		}

		/// <summary>
		/// Creates the root object from the root element name through its type's
		/// Create(PersistenceManager) method, then returns the first entity pushed, or null if none
		/// was created.
		/// </summary>
		public static Object Deserialize(string xmlText, PersistenceManager manager)
		{
			DeserializationHelper helper = new DeserializationHelper() { PersistenceManager = manager };
			using (TextReader textReader = new StringReader(xmlText))
			{
				helper.Reader = XmlReader.Create(textReader);
				helper.Reader.MoveToContent();
				ProcessAllElements(helper);
			}
			return helper.FirstBusinessObjectCreated;
		}

		/// <summary>
		/// Fills an existing object instead of creating one: the object is pushed first, so it
		/// becomes the returned entity if it is an Entity, and the root element is then handled as
		/// a container of its properties.
		/// </summary>
		public static Object Deserialize(string xmlText, PersistenceManager manager, object rootObject)
		{
			DeserializationHelper helper = new DeserializationHelper() { PersistenceManager = manager };
			helper.Push(rootObject);
			helper.ElementStack.Push(rootObject.GetType().ToString());
			using (TextReader textReader = new StringReader(xmlText))
			{
				helper.Reader = XmlReader.Create(textReader);
				// MoveToContent skips the declaration and whitespace so that the reader sits on
				// the root element before the first step.
				helper.Reader.MoveToContent();
				ProcessAllElements(helper);
			}
			return helper.FirstBusinessObjectCreated;
		}

		/// <summary>
		/// Handles the root node, which the reader is already on, and then passes every following
		/// node to ProcessNextElement; an empty object stack means no root object was given, so one
		/// is created.
		/// </summary>
		private static void ProcessAllElements(DeserializationHelper helper)
		{
			if (helper.ObjectStack.Count == 0)
			{
				CreateRootElement(helper);
			}
			else
			{
				ProcessElement(helper);
			}
			ProcessNextElement(helper);
		}

		private static void ProcessElement(DeserializationHelper helper)
		{
			if (helper.Reader.NodeType == XmlNodeType.Element)
				ProcessElementByType(helper);
			else if (helper.Reader.NodeType == XmlNodeType.EndElement)
				ProcessEndElement(helper);
			else if (helper.Reader.NodeType == XmlNodeType.Text && helper.Reader.HasValue)
				ProcessValueElement(helper);
		}

		/// <summary>
		/// An element that arrives while CreateObjectOnNextIteration is set is a new item inside a
		/// collection element; any other element is handled as a property or container.
		/// </summary>
		private static void ProcessElementByType(DeserializationHelper helper)
		{
			if (helper.Reader.NodeType == XmlNodeType.Element && helper.CreateObjectOnNextIteration)
				ProcessChildElementOfCollection(helper);
			else if (!helper.Reader.HasValue)
				ProcessContainerElement(helper);
		}

		/// <summary>
		/// Creates a collection item whose class is named by the element (for example,
		/// roleMembership resolves to RoleMembership in this model namespace), and pushes the
		/// element name so the matching end tag can be recognised.
		/// </summary>
		private static void ProcessChildElementOfCollection(DeserializationHelper helper)
		{
			helper.ElementStack.Push(helper.Reader.LocalName);
			MethodInfo[] methodInfos = Type.GetType(GenerateFullyQualifiedTypeName(helper.Reader.LocalName)).GetMethods(BindingFlags.Static | BindingFlags.NonPublic);
			CreateNewObjectAndPushOntoStack(helper, methodInfos);
		}

		/// <summary>
		/// Looks for a static non-public Create method whose single parameter has exactly the
		/// runtime type of the top object, and passes that object in. If no method matches, nothing
		/// is pushed, but the flag is still cleared so that the following elements are read as
		/// properties.
		/// </summary>
		private static void CreateNewObjectAndPushOntoStack(DeserializationHelper helper, MethodInfo[] methodInfos)
		{
			MethodInfo methodCreate = Array.Find<MethodInfo>(methodInfos, delegate(MethodInfo search)
			{
				return (search.Name == "Create" && search.GetParameters().Length == 1 && search.GetParameters()[0].ParameterType == helper.ObjectStack.Peek().GetType());
			});

			if (methodCreate != null)
			{
				helper.Push(methodCreate.Invoke(null, new Object[] { helper.ObjectStack.Peek() }) as Entity);
			}
			helper.CreateObjectOnNextIteration = false;
		}

		/// <summary>
		/// Text is either a primary key for a referenced entity (DoLookup) or a plain property
		/// value.
		/// </summary>
		private static void ProcessValueElement(DeserializationHelper helper)
		{
			if(helper.DoLookup)
				DoLookupAndProcessNextElement(helper);
			else
				SetValueAndProcessNextElement(helper);
				}

		/// <summary>
		/// Writes the text into the property that the innermost open element names on the top
		/// object; unknown names are skipped. The invariant culture means "1.5" parses as 1.5
		/// whatever the machine locale.
		/// </summary>
		private static void SetValueAndProcessNextElement(DeserializationHelper helper)
			{
			PropertyInfo info = GetPropertyInfoFromParent(helper.ObjectStack.Peek(), helper.ElementStack.Peek());

			if (info != null)
				{
				object objectToSave = Convert.ChangeType(helper.Reader.Value, GetPropertyDataType(info), CultureInfo.InvariantCulture);
				info.SetValue(helper.ObjectStack.Peek(), objectToSave, null);
				}
			}

		/// <summary>
		/// Unwraps Nullable&lt;T&gt; to T because Convert.ChangeType cannot target a nullable type;
		/// for example, int? becomes int, and SetValue accepts the boxed int.
		/// </summary>
		private static Type GetPropertyDataType(PropertyInfo info)
		{
			if (info.PropertyType.IsGenericType && info.PropertyType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
				return Nullable.GetUnderlyingType(info.PropertyType);
			return info.PropertyType;
		}

		/// <summary>
		/// The first letter of the element name is upper-cased before the property is matched, so
		/// roleID and RoleID both find RoleID; the rest of the match is case-sensitive, and null is
		/// returned when no property matches.
		/// </summary>
		private static PropertyInfo GetPropertyInfoFromParent(Object parent, string propertyName)
		{
			string className = FormatAsClassName(propertyName);
			PropertyInfo info = parent.GetType().GetProperty(className);
			return info;
		}

		/// <summary>
		/// Loads the referenced entity by key through the persistence manager and assigns it unless
		/// a null entity comes back. The result is pushed either way, so the element's end tag has
		/// an object to pop; it is pushed directly and therefore never becomes the first created
		/// object.
		/// </summary>
		private static void DoLookupAndProcessNextElement(DeserializationHelper helper)
		{
			PropertyInfo info = GetPropertyInfoFromParent(helper.ObjectStack.Peek(), helper.ElementStack.Peek());
			Entity value = helper.PersistenceManager.GetEntity(new PrimaryKey(info.PropertyType, helper.Reader.Value, true));
			if (!value.IsNullEntity)
				info.SetValue(helper.ObjectStack.Peek(), value, null);

			helper.ObjectStack.Push(value);
			helper.DoLookup = false;
		}

		/// <summary>
		/// Opens a property or collection element: records its name, decides whether its text is a
		/// key or a value, and, for complex entity properties, pushes the child that the nested
		/// elements will fill.
		/// </summary>
		private static void ProcessContainerElement(DeserializationHelper helper)
		{
			bool isCollectionProperty = DoesElementRelatetoAnIListProperty(helper, FormatAsClassName(helper.Reader.LocalName));

			// A self-closing collection element adds nothing and gets no EndElement node, so it is
			// not recorded.
			if (helper.Reader.IsEmptyElement && isCollectionProperty)
				return;

			helper.ElementStack.Push(helper.Reader.LocalName);
			if (isCollectionProperty)
				helper.CreateObjectOnNextIteration = true;

			helper.DoLookup = DoesPropertyNeedToBeLookedUp(helper);

			bool childObjectCreated = !helper.DoLookup && DoesElementRelateToABusinessObjectOnParent(helper);

			if (childObjectCreated)
				CreateNewChildObject(helper);

			ClearListsOfContainerClassIfElementIsEmpty(helper, childObjectCreated);
		}

		/// <summary>
		/// Self-closing elements produce no EndElement node, so anything this element pushed is
		/// popped here to keep both stacks balanced.
		/// </summary>
		private static void ClearListsOfContainerClassIfElementIsEmpty(DeserializationHelper helper, bool childObjectCreated)
		{
			if (!helper.Reader.IsEmptyElement)
				return;

			helper.ElementStack.Pop();
			if (childObjectCreated)
				helper.ObjectStack.Pop();
		}

		/// <summary>
		/// Entity-valued properties are resolved by key unless their attribute marks them as
		/// ComplexField; a property with no such attribute is also looked up.
		/// </summary>
		private static bool DoesPropertyNeedToBeLookedUp(DeserializationHelper helper)
		{
			if (!DoesElementRelateToABusinessObjectOnParent(helper))
				return false;

			PropertyInfo info = GetPropertyInfoFromParent(helper.ObjectStack.Peek(), helper.Reader.LocalName);

			Object[] attribute = info.GetCustomAttributes(typeof(CYRETIXIncludeInTemplateAttribute), false);
			if (attribute == null || attribute.Length != 1)
				return true;

			return !(attribute[0] as CYRETIXIncludeInTemplateAttribute).ComplexField;
		}

		/// <summary>
		/// Reuses the child already held by the parent property when there is one; otherwise it
		/// creates a child through the property type's Create method that takes the parent's type.
		/// </summary>
		private static void CreateNewChildObject(DeserializationHelper helper)
		{
			PropertyInfo info = GetPropertyInfoFromParent(helper.ObjectStack.Peek(), helper.Reader.LocalName);
			MethodInfo[] methodInfos = info.PropertyType.GetMethods(BindingFlags.Static | BindingFlags.NonPublic);

			if (BusinessObjectFunctions.IsBusinessObjectNull(info.GetValue(helper.ObjectStack.Peek(), null) as CYRETIXBusinessObject))
					CreateNewObjectAndPushOntoStack(helper, methodInfos);
				else
				PushExistingBusinessObjectOntoStack(helper, info.GetValue(helper.ObjectStack.Peek(), null) as Entity);
		}

		private static void PushExistingBusinessObjectOntoStack(DeserializationHelper helper, Entity objectToPushOntoStack)
		{
			helper.Push(objectToPushOntoStack);
			helper.CreateObjectOnNextIteration = false;
		}

		private static bool DoesElementRelateToABusinessObjectOnParent(DeserializationHelper helper)
		{
			if (helper.ObjectStack.Count == 0)
				return false;

			PropertyInfo info = GetPropertyInfoFromParent(helper.ObjectStack.Peek(), helper.Reader.LocalName);
			return info != null && info.PropertyType.IsSubclassOf(typeof(Entity));
		}

		/// <summary>
		/// Decides by the property's current value, not its declared type, so a list property that
		/// is currently null does not count as a collection.
		/// </summary>
		private static bool DoesElementRelatetoAnIListProperty(DeserializationHelper helper, string propertyName)
		{
			PropertyInfo info = GetPropertyInfoFromParent(helper.ObjectStack.Peek(), propertyName);
			if (info == null)
				return false;

			return info.GetValue(helper.ObjectStack.Peek(), null) is IList;
		}

		/// <summary>
		/// Closes only elements that were recorded, so the name must equal the innermost entry.
		/// When only the root object is left, nothing is popped and collection mode is switched
		/// off.
		/// </summary>
		private static void ProcessEndElement(DeserializationHelper helper)
		{
			if (helper.ElementStack.Count > 0 && helper.ElementStack.Peek() == helper.Reader.LocalName)
			{
				helper.ElementStack.Pop();

				if (helper.ObjectStack.Count > 1)
				RemoveObjectFromStackIfItIsARelevantBusinessObjectOrElementIsMemberOfParent(helper);
				else
					helper.CreateObjectOnNextIteration = false;
			}
		}

		/// <summary>
		/// Decides whether the closing element owned the top object. A collection item closes with
		/// its own class name (for example, roleMembership with a RoleMembership on top) and is
		/// popped. Otherwise the top object stays popped only when the parent has an entity
		/// property of this name, which covers created, reused and looked-up children.
		/// </summary>
		private static void RemoveObjectFromStackIfItIsARelevantBusinessObjectOrElementIsMemberOfParent(DeserializationHelper helper)
		{
			Type type = helper.ObjectStack.Peek().GetType();
			if (type.IsSubclassOf(typeof(Entity)))
			{
				if (type.ToString() == GenerateFullyQualifiedTypeName(helper.Reader.LocalName))
					helper.ObjectStack.Pop();
				else if (!DoesElementRelatetoAnIListProperty(helper, helper.Reader.LocalName))
				{
					object objectPopped = helper.ObjectStack.Pop();

					PropertyInfo info = GetPropertyInfoFromParent(helper.ObjectStack.Peek(), helper.Reader.LocalName);

					if (info == null || !info.PropertyType.IsSubclassOf(typeof(Entity)))
						helper.ObjectStack.Push(objectPopped);
				}
			}

			ShouldNewObjectBeCreatedOnNextIteration(helper);
		}

		/// <summary>
		/// Switches collection mode back on when the element that is still open names a list
		/// property of the current object, so the next sibling element is created as another item.
		/// </summary>
		private static void ShouldNewObjectBeCreatedOnNextIteration(DeserializationHelper helper)
		{
			helper.CreateObjectOnNextIteration = (helper.ObjectStack.Count > 0 && helper.ElementStack.Count > 0 &&
				DoesElementRelatetoAnIListProperty(helper, helper.ElementStack.Peek()));
		}

		/// <summary>
		/// Leaves the object stack empty if the class has no Create(PersistenceManager) method.
		/// </summary>
		private static void CreateRootElement(DeserializationHelper helper)
		{
			MethodInfo[] methodInfos = Type.GetType(GenerateFullyQualifiedTypeName(helper.Reader.LocalName)).GetMethods(BindingFlags.Static | BindingFlags.NonPublic);
			MethodInfo methodCreate = Array.Find<MethodInfo>(methodInfos, delegate(MethodInfo search)
			{
				return (search.Name == "Create" && search.GetParameters().Length == 1 && search.GetParameters()[0].ParameterType == typeof(PersistenceManager));
			});

			if (methodCreate != null)
			{
				helper.Push(methodCreate.Invoke(null, new Object[] { helper.PersistenceManager }) as Entity);
			}
		}

		private static void ProcessNextElement(DeserializationHelper helper)
		{
			while (helper.Reader.Read())
			{
				if (helper.Reader.NodeType != XmlNodeType.Whitespace)
					ProcessElement(helper);
			}
		}

		/// <summary>
		/// For example, role becomes Role prefixed with this model namespace; Type.GetType then
		/// searches only the calling assembly and the core library.
		/// </summary>
		private static string GenerateFullyQualifiedTypeName(string className)
		{
			string fullyQualifiedName = "CYRETIX.Sequoia.BusinessObjectModel.";
			return fullyQualifiedName += FormatAsClassName(className);
		}

		/// <summary>
		/// Upper-cases only the first character, using the current culture; the name must be at
		/// least one character long.
		/// </summary>
		private static string FormatAsClassName(string className)
		{
			return (className[0]).ToString().ToUpper() + (className.Remove(0, 1));
		}

		/// <summary>
		/// A generic object is named after its first type argument plus s, so
		/// ReadOnlyEntityList&lt;Role&gt; gets the root element Roles; any other object uses its
		/// class name.
		/// </summary>
		private static XElement SerializeObject(Object objectToSerialize)
		{
			string rootName;
			if (objectToSerialize.GetType().IsGenericType)
				rootName = objectToSerialize.GetType().GetGenericArguments()[0].Name + "s";
			else
				rootName = objectToSerialize.GetType().Name;

			XElement itemElement = new XElement(rootName);
			SerializeElement(objectToSerialize, itemElement);
			return itemElement;
		}

		private static XElement SerializeElement(Object propertyToSerialize, XElement itemElement)
		{
			if (propertyToSerialize.GetType().IsGenericType && propertyToSerialize.GetType().GetGenericTypeDefinition() == typeof(ReadOnlyEntityList<>))
				HandleCollection(itemElement, propertyToSerialize as IList);
			else
				itemElement = GetItemElement(propertyToSerialize, itemElement);

			return itemElement;
		}

		/// <summary>
		/// Writes only properties that carry exactly one include-in-template attribute, in the
		/// order reflection returns them.
		/// </summary>
		private static XElement GetItemElement(Object propertyToSerialize, XElement itemElement)
		{
			foreach (PropertyInfo info in propertyToSerialize.GetType().GetProperties())
			{
				if (info.GetCustomAttributes(typeof(CYRETIXIncludeInTemplateAttribute), false).Length == 1)
					SerializeProperty(itemElement, propertyToSerialize, info);
			}
			return itemElement;
		}

		/// <summary>
		/// A property typed as the object's own class is written from the object itself rather than
		/// read. Null values produce no element at all.
		/// </summary>
		private static void SerializeProperty(XElement parentElement, Object objectToSerialize, PropertyInfo propertyInfo)
		{
			object value;
			if (objectToSerialize.GetType() == propertyInfo.PropertyType)
				value = objectToSerialize;
			else
				value = propertyInfo.GetValue(objectToSerialize, null);

			if (value == null)
				return;

			if (value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(ReadOnlyEntityList<>))
			{
				XElement element = new XElement(propertyInfo.Name);
				HandleCollection(element, value as IList);
				parentElement.Add(element);
			}
			else
				HandleNonCollectionProperty(propertyInfo, value, parentElement);
		}

		/// <summary>
		/// The attribute decides the form: complex fields nest the whole object, other
		/// business-object references store only their first key value, and everything else is
		/// written as a simple value.
		/// </summary>
		private static void HandleNonCollectionProperty(PropertyInfo propertyInfo, object value, XElement parentElement)
		{
			CYRETIXIncludeInTemplateAttribute[] attributes = (CYRETIXIncludeInTemplateAttribute[])propertyInfo.GetCustomAttributes(typeof(CYRETIXIncludeInTemplateAttribute), false);
			if (attributes.Length == 0)
				return;

			if (attributes[0].ComplexField)
				parentElement.Add(HandleComplexBusinessObject(propertyInfo, value));
			else if (propertyInfo.PropertyType.IsSubclassOf(typeof(CYRETIXBusinessObject)))
			{
				// The first key value must be a Guid here; Guid.Empty marks an unset reference,
				// and no element is written for it.
				if ((Guid)((value as Entity).PrimaryKey.Values[0]) != Guid.Empty)
					parentElement.Add(new XElement(propertyInfo.Name, ((value as CYRETIXBusinessObject).PrimaryKey.Values[0])));
			}
			else
				SerializeSimpleProperty(propertyInfo, attributes[0], parentElement, value);
		}

		private static void SerializeSimpleProperty(PropertyInfo propertyInfo, CYRETIXIncludeInTemplateAttribute attribute, XContainer parentElement, object value)
		{
			if (attribute.AlwaysSerialize)
			{
				parentElement.Add(new XElement(propertyInfo.Name, value));
			}
			else
			{
				if (ShouldSerializeValue(value))
					parentElement.Add(new XElement(propertyInfo.Name, value));
			}
		}

		/// <summary>
		/// Strings are kept when they are non-empty. Any other value is compared with default(T) of
		/// its runtime type by invoking TestForDefaultValue through reflection, so 0, false and
		/// Guid.Empty are dropped while 5 is kept.
		/// </summary>
		private static bool ShouldSerializeValue(object objectToTest)
		{
			if (objectToTest is string)
				return !string.IsNullOrEmpty((string)objectToTest);
			else
			{
				return (bool)Type.GetType("CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSerializationFunctions")
				.GetMethod("TestForDefaultValue", BindingFlags.Static | BindingFlags.NonPublic)
				.MakeGenericMethod(objectToTest.GetType()).Invoke(null, new object[] { objectToTest });
			}
		}

		private static bool TestForDefaultValue<T>(object objectToTest)
		{
			return !(objectToTest.Equals(default(T)));
		}

		private static XElement HandleComplexBusinessObject(PropertyInfo propertyInfo, object value)
		{
			XElement element = new XElement(propertyInfo.Name);
			SerializeElement(value, element);
			return element;
		}

		/// <summary>
		/// Each item becomes an element named after the list's type argument; a null or empty list
		/// adds nothing.
		/// </summary>
		private static void HandleCollection(XElement parentElement, IList value)
		{
			if (value == null || value.Count <= 0)
				return;

			foreach (object item in value)
			{
				XElement element = new XElement(value.GetType().GetGenericArguments()[0].Name);
				parentElement.Add(SerializeElement(item, element));
			}
		}

		/// <summary>
		/// Holds the per-call deserialization state: the reader, the persistence manager, both
		/// stacks, and the flags that one node sets for the next.
		/// </summary>
		private class DeserializationHelper
		{
			public bool DoLookup { get; set; }
			public XmlReader Reader { get; set; }
			public PersistenceManager PersistenceManager { get; set; }
			public Entity FirstBusinessObjectCreated { get; set; }
			public bool CreateObjectOnNextIteration { get; set; }
			public Stack<string> ElementStack { get; set; }
			private Stack m_CreatedEntities = new Stack();
			public Stack ObjectStack { get { return m_CreatedEntities; } }

			public DeserializationHelper()
			{
				ElementStack = new Stack<string>();
			}

			/// <summary>
			/// Records the object as the result only if it is an Entity and no entity has been
			/// recorded yet.
			/// </summary>
			public void Push(Object businessObject)
			{
				if (businessObject is Entity && FirstBusinessObjectCreated == null)
					FirstBusinessObjectCreated = businessObject as Entity;

				m_CreatedEntities.Push(businessObject);
			}
		}
	}
}
