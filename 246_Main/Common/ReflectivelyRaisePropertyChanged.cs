using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Common.AopPatterns.Common
{
    /// <summary>
    /// Used to raise PropertyChanged on classes implementing INotifyPropertyChanged.
    /// This should only be used where class has already detached classes implementing INotifyPropertyChanged and don't expose PropertyChanged event.
    /// </summary>
    public static class ReflectivelyRaisePropertyChanged
    {
        public static void Notify(object objectToRaiseEventOn, string propertyName)
        {
            //Check if we actually have a class we need to raise the event on
            if (objectToRaiseEventOn == null || !(objectToRaiseEventOn is INotifyPropertyChanged)) return;

            //Get the event
            EventInfo propertyChanged = objectToRaiseEventOn.GetType().GetEvent("PropertyChanged");
            if (propertyChanged == null) return;

            //The Event as defined in most IL is a private field
            FieldInfo eventAsField = propertyChanged.DeclaringType.GetField(propertyChanged.Name, BindingFlags.NonPublic | BindingFlags.Instance);
            if (eventAsField == null) return;

            //Get the value for the event field
            if (eventAsField.GetValue(objectToRaiseEventOn) == null) return;

            //The value for the field will be the multicast delegate, cast it to a MulticastDelegate
            MulticastDelegate propertyChangedAsMulticastDelegate = eventAsField.GetValue(objectToRaiseEventOn) as MulticastDelegate;
            if (propertyChangedAsMulticastDelegate == null) return;

            //Get the list of direct invocations, should just be one for INotifyPropertyChanged
            Delegate[] invocationList = propertyChangedAsMulticastDelegate.GetInvocationList();

            //Iterate the list and invoke each Delegate
            invocationList.ToList().ForEach(i => i.Method.Invoke(i.Target, new object[] { objectToRaiseEventOn, new PropertyChangedEventArgs(propertyName) }));
        }
    }
}
