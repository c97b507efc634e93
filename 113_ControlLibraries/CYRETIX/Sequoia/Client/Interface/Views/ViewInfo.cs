// Written for the build: the view information that views hand to the shell (caption, requested size, …, under
// "info://" names), the class of the IViewInfo interface of 203, named by the views that build it (113's search
// criteria, reusable error and find-entities dialogs, and the client modules). It belongs beside IViewInfo in 203.
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Views
{
    public class ViewInfo : IViewInfo, System.Collections.IEnumerable // enumerable, for the collection initialisers the views write
    {
        private readonly Dictionary<object, object> m_Items = new Dictionary<object, object>();

        public object this[object index]
        {
            get { object value; return m_Items.TryGetValue(index, out value) ? value : null; }
            set { m_Items[index] = value; }
        }

        public T SafeGet<T>(object index)
        {
            return SafeGet(index, default(T));
        }

        public T SafeGet<T>(object index, T defaultValue)
        {
            object value;
            return m_Items.TryGetValue(index, out value) && value is T ? (T)value : defaultValue;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        public void Add(object index, object value)
        {
            m_Items.Add(index, value);
        }

        public void Remove(object index)
        {
            m_Items.Remove(index);
        }
    }
}
