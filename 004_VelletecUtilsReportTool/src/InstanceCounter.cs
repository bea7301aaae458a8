/*
 * Tracks how many objects of each runtime type are live in the whole process. Counts are keyed by
 * full type name in one static table. Callers update the table by pairing Add when an object is
 * created with Delete when it is disposed.
 */
using System;
using System.Collections;
using System.Text;

namespace Velletec.Utils.ReportTool {
	public class InstanceCounter {
		private static Hashtable counter = new Hashtable();

		private InstanceCounter() {}

		public static void Add(object obj) {
			Type objType = obj.GetType();
			if(counter.Contains(objType.FullName)) {
				int val = (int)counter[objType.FullName];
				val++;
				counter[objType.FullName] = val;
			} else {
				counter.Add(objType.FullName, 1);
			}
		}

		public static void Delete(object obj) {
			Type objType = obj.GetType();
			if(counter.Contains(objType.FullName)) {
				int val = (int)counter[objType.FullName];
				val--;
				if(val > 0) {
					counter[objType.FullName] = val;
				} else {
					// Removing the key at zero keeps ToString from listing types that have no live
					// objects. Deleting a type that was never counted does nothing.
					counter.Remove(objType.FullName);					
				}				
			} 
		}

		public new static string ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("Total: ");
			sb.Append(GC.GetTotalMemory(true));
			sb.Append(Environment.NewLine);
			foreach(string key in counter.Keys) {
				sb.Append(key);
				sb.Append(": ");
				sb.Append(counter[key]);
				sb.Append(Environment.NewLine);
			}
			return sb.ToString();
		}

	}
}
