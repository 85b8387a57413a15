/*
 * A mutable key/value pair whose identity is its key alone, with deconstruction and implicit
 * conversions to and from Tuple<K, V>.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace VSTOAddInWinForms.Helper.JsonConverters;

public class GenericKeyValuePair<K, V>
{
    public K Key { get; set; }

    public V Value { get; set; }

    public GenericKeyValuePair()
    {
    }

    public GenericKeyValuePair(K key, V value)
    {
        Key = key;
        Value = value;
    }

    // Override Equals to compare based on Key only
    public override bool Equals(object obj)
    {
        if (obj is not GenericKeyValuePair<K, V> other) return false;

        // Value is ignored, so (1, "a") equals (1, "b"), and a HashSet would keep only the first
        // of them.
        return EqualityComparer<K>.Default.Equals(Key, other.Key);
    }

    // Override GetHashCode to ensure consistent hashing
    public override int GetHashCode()
    {
        // Hashing the key alone keeps equal pairs in the same bucket, matching Equals.
        return EqualityComparer<K>.Default.GetHashCode(Key);
    }

    // Deconstruct into key and value
    public void Deconstruct(out K key, out V value)
    {
        key = Key;
        value = Value;
    }

    // Implicit conversion to/from Tuple
    public static implicit operator Tuple<K, V>(GenericKeyValuePair<K, V> pair)
    {
        return Tuple.Create(pair.Key, pair.Value);
    }

    public static implicit operator GenericKeyValuePair<K, V>(Tuple<K, V> tuple)
    {
        // A null tuple throws NullReferenceException here, as does a null pair in the Tuple
        // conversion.
        return new GenericKeyValuePair<K, V>(tuple.Item1, tuple.Item2);
    }
}
