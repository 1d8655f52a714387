// Stand-in for MvvmGen (not served), written from its callers in 002 and 003: the attributes
// that MvvmGen.Generator reads to write the generated part of a [ViewModel] class.
namespace MvvmGen;

/// <summary>Marks a partial class whose constructor, properties and commands are generated.</summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class ViewModelAttribute : Attribute
{
    /// <summary>The type of the generated <c>Model</c> property, if any.</summary>
    public Type? ModelType { get; set; }
}

/// <summary>A constructor parameter and a property named after the type (without its leading I and generic arguments).</summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public sealed class InjectAttribute(Type type) : Attribute
{
    public Type Type { get; } = type;
}

/// <summary>On a field m_Name: a property Name that raises PropertyChanged.</summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class PropertyAttribute : Attribute;

/// <summary>On a [Property] field: the method to call after the property has changed.</summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
public sealed class PropertyCallMethodAttribute(string methodName) : Attribute
{
    public string MethodName { get; } = methodName;
}

/// <summary>On a method M: a DelegateCommand MCommand, whose CanExecute is the named method if one is given.</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class CommandAttribute(string? canExecuteMethod = null) : Attribute
{
    public string? CanExecuteMethod { get; } = canExecuteMethod;
}

/// <summary>On a CanExecute method: its commands raise CanExecuteChanged when the named property changes.</summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public sealed class CommandInvalidateAttribute(string propertyName) : Attribute
{
    public string PropertyName { get; } = propertyName;
}
