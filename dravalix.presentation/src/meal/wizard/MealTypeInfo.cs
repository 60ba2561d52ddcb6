/*
 * Holds a meal type with its list of string codes; no behavior.
 */
using System.Collections.Generic;

namespace dravalix.presentation.view.meal.wizard {
	public class MealTypeInfo {
		public dravalix.datamodel.MealType MealType;
		public List <string>			CodeList ;
	 
	}
}
