/*
 * Provides an inspector attribute carrying add, remove, drag and header options, and a
 * serializable base for arrays wrapped in a subclass. ReorderableArray keeps its items in a
 * serialized T[] and replaces that array with a new one on each Add or Remove, so an array
 * obtained earlier through the Array property no longer reflects later changes.
 */
using System;
using UnityEngine;

 
namespace Malee {

  #region Attributes
  public class ReorderableAttribute : PropertyAttribute
  {
    public bool add;
    public bool remove;
    public bool draggable;
    public string headerNameProperty;
 
    /// <summary>
    /// With no header name, add, remove and drag are all enabled.
    /// </summary>
    public ReorderableAttribute() : this(null) {}
 
    public ReorderableAttribute(string headerNameProperty) : this(true, true, true, headerNameProperty) {}
 
    public ReorderableAttribute(bool add, bool remove, bool draggable, string headerNameProperty = null)
    {
      this.add = add;
      this.remove = remove;
      this.draggable = draggable;
      this.headerNameProperty = headerNameProperty;
    }
  }
  #endregion

  #region Lists
  [Serializable]
  public abstract class ReorderableArray<T>
  {
    [SerializeField]
    private int id;
    [SerializeField]
    private T[] array = new T[0];
    
    public ReorderableArray() : this(0) { }
     
    public ReorderableArray(int length)
    {
      array = new T[length];
    }
 
    // INDEXER
    public T this[int index]
    {
      get { return array[index]; }
      set { array[index] = value; }
    }
     
    #region METHODS
    /// <summary>
    /// Returns the Length of the array.
    /// </summary>
    public int Length { get { return array.Length; } }
    
    /// <summary>
    /// Returns the array.
    /// </summary>
    public T[] Array { get { return array; } }

    /// <summary>
    /// Adds an element at the end of the array (Increasing its size by 1).
    /// </summary>
    public void Add(T value)
    {
      // Array.Resize allocates an array one longer and copies the old items, so each Add costs
      // time proportional to the length.
      System.Array.Resize<T>(ref array, array.Length + 1);
      array[array.Length - 1] = value;
    }
     
    /// <summary>
    /// Removes the first occurrence of a value.
    /// </summary>
    public void Remove(T value)
    {
      // IndexOf uses default equality, so only the first match is removed and a missing value
      // leaves the array untouched.
      int index = System.Array.IndexOf(array, value);
      if (index >= 0)
      {
        int newLength = array.Length - 1;
        T[] newArray = new T[newLength];
        System.Array.Copy(array, newArray, index);
        // Example: length 4 and index 1 copies element 0 first, then elements 2 and 3 into slots 1
        // and 2 (newLength - index = 2).
        System.Array.Copy(array, index + 1, newArray, index, newLength - index);
        array = newArray;
      }
    }
    #endregion
  }
  #endregion
 
}
