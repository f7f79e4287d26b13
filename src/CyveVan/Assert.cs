using System;

namespace CyveVan {
	public static class Assert {
		public static void isNull(Object pObject){
#if ENABLE_ASSERTION
			if (pObject != null) {
				throw new AssertException("Value isn't null! Value type: " + pObject.GetType());
			}
#endif
		}
		
		public static void isNotNull(Object pObject){
#if ENABLE_ASSERTION
			if (pObject == null) {
				throw new AssertException("Value is null!");
			}
#endif
		}
		
		public static void isTrue(bool pCondition){
#if ENABLE_ASSERTION
			if (!pCondition) {
				throw new AssertException("Condition is not true! Condition: " + pCondition);
			}
#endif
		}
	}

	public class AssertException : System.Exception {
		public AssertException(string pInfo) : base(pInfo)
		{
		}
	}
}
