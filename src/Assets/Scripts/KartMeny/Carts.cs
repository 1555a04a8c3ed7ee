/*
 * Holds a list of CartData components, each with a name and a cost.
 */
using UnityEngine;
using System.Collections.Generic;

public class Carts : MonoBehaviour
{
	 public List<CartData>carts;
}


public class CartData :MonoBehaviour
{
	 public string name;
	 public int cost;
}
