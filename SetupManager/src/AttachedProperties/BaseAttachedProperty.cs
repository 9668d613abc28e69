using System;
using System.Windows;

namespace SetupManager.AttachedProperties
{
    /// <summary>
    /// Base for attached properties: one static Value property per concrete type, changes routed to
    /// a single shared instance of Parent.
    /// </summary>
    public abstract class BaseAttachedProperty<Parent, Property> where Parent : new()
    {
        #region Attached Property

        /// <summary>
        /// Each closed generic type gets its own static field, so every subclass registers a
        /// separate "Value" property.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.RegisterAttached("Value", typeof(Property), typeof(BaseAttachedProperty<Parent, Property>),
                new PropertyMetadata(OnValuePropertyChanged));

        #endregion

        #region Events

        /// <summary>
        /// Starts with an empty handler so the invoke below never sees null.
        /// </summary>
        public event Action<DependencyObject, DependencyPropertyChangedEventArgs> ValueChanged =
            (sender, e) => { };

        #endregion

        #region Attached Property

        /// <summary>
        /// Instance is of type Parent; if Parent is not a subclass of this base, the cast gives
        /// null and nothing runs.
        /// </summary>
        private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (Instance as BaseAttachedProperty<Parent, Property>)?.OnValueChanged(d, e);
            (Instance as BaseAttachedProperty<Parent, Property>)?.ValueChanged.Invoke(d, e);
        }

        #endregion

        #region Attached Property Methods
        /// <summary>
        /// Get the property value attached to this dependency object.
        /// </summary>
        /// <param name="d">Dependency object instance.</param>
        /// <returns>Property value</returns>
        public static Property GetValue(DependencyObject d) => (Property)d.GetValue(ValueProperty);

        /// <summary>
        /// Set the property value attached to this dependency object.
        /// </summary>
        /// <param name="d">Dependency object instance.</param>
        /// <param name="value">Property value.</param>
        public static void SetValue(DependencyObject d, Property value) => d.SetValue(ValueProperty, value);

        /// <summary>
        /// Event that is invoked when the property has changed.
        /// </summary>
        /// <param name="sender">The object on which the property was changed.</param>
        /// <param name="e">Event args containing details about the property change.</param>
        public virtual void OnValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {

        }
        #endregion

        #region Properties

        /// <summary>
        /// Static instance used as an access to all other methods.
        /// </summary>
        public static Parent Instance { get; private set; } = new Parent();

        #endregion
    }
}
