namespace dravalix.datamodel
{
    public static class EnumMeal
    {
        /// <summary>
        /// A meal window's type (iMeal.L_MealType, iMealPay.L_MealType, tMealEnter.L_MealType): the
        /// index of the meal code form's type list.
        /// </summary>
        public enum MealType
        {
            BreakFast = 0,
            Lunch = 1,
            Dinner = 2,
            LateDinner = 3,
            Snack = 4,
        }
    }
}
