/*
 * Every object is made by the GameObject constructor with its components and then parented. UI
 * objects get a RectTransform ahead of their other components. Set and Asset fill fields by name
 * through reflection, so a wrong name shows up only at run time, as MissingFieldException.
 */
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Helpers with which the scene builders make objects and fill serialized fields, as Unity's editor and serializer would.
/// </summary>
public static class SceneKit
{
    public static GameObject Make(string name, Transform parent, params Type[] components)
    {
        // A null parent leaves the object at the root.
        GameObject gameObject = new GameObject(name, components);
        gameObject.transform.SetParent(parent);
        return gameObject;
    }

    public static T Make<T>(string name, Transform parent = null) where T : Component
    {
        return Make(name, parent, typeof(T)).GetComponent<T>();
    }

    public static GameObject Ui(string name, Transform parent, params Type[] components)
    {
        return Make(name, parent, components.Prepend(typeof(RectTransform)).ToArray());
    }

    public static TMP_Text Text(string name, Transform parent, string text)
    {
        TMP_Text label = Ui(name, parent, typeof(TMP_Text)).GetComponent<TMP_Text>();
        label.text = text;
        return label;
    }

    public static Image Image(string name, Transform parent, Sprite sprite)
    {
        Image image = Ui(name, parent, typeof(Image)).GetComponent<Image>();
        image.sprite = sprite;
        return image;
    }

    public static Button Button(string name, Transform parent, string label, UnityAction onClick)
    {
        // The label's TMP_Text sits on the button object itself; a null onClick adds no listener.
        GameObject gameObject = Ui(name, parent, typeof(Button), typeof(TMP_Text));
        gameObject.GetComponent<TMP_Text>().text = label;
        Button button = gameObject.GetComponent<Button>();
        if (onClick != null)
            button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>
    /// Sets a serialized field, or the backing field of a [field: SerializeField] property, by its name.
    /// </summary>
    public static T Set<T>(T target, string member, object value)
    {
        // DeclaredOnly sees only the fields declared on each type, so the loop climbs the base
        // types to reach private fields of a base class. The most derived match wins.
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                ?? type.GetField($"<{member}>k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            if (field != null)
            {
                // The value is not checked here; FieldInfo.SetValue throws ArgumentException when
                // it cannot be converted to the field's type.
                field.SetValue(target, value);
                // Returns the target so a call can wrap Make, as in Set(Make<T>(...), ...).
                return target;
            }
        }
        throw new MissingFieldException(target.GetType().Name, member);
    }

    public static T Asset<T>(string name, params (string member, object value)[] fields) where T : ScriptableObject
    {
        T asset = ScriptableObject.CreateInstance<T>();
        asset.name = name;
        // Pairs apply in order, so a repeated member name keeps its last value.
        foreach ((string member, object value) in fields)
            Set(asset, member, value);
        return asset;
    }
}
