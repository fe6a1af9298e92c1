// Stand-in for UnityScript's dynamic Array, as far as the scripts use it: a sized array turned
// into a typed one.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> elementos;

		public Array(int capacity)
		{
			elementos = new List<object>(new object[capacity]);
		}

		public System.Array ToBuiltin(Type type)
		{
			System.Array resultado = System.Array.CreateInstance(type, elementos.Count);
			for (int i = 0; i < elementos.Count; i++)
			{
				resultado.SetValue(elementos[i], i);
			}
			return resultado;
		}
	}
}
