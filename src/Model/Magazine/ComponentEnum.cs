/*
 * Lists the kinds of magazine components with explicit values from 1 to 13, so no named member has
 * the default value 0.
 */
namespace DALDELIO.Model.Magazine
{
    public enum ComponentEnum
    {
        Title = 1,
        SimpleText = 2,
        SimpleImage = 3,
        Product = 4,
        ImageText1 = 5,
        ImageText2 = 6,
        ImageText3 = 7,
        TextLines1 = 8,
        TextLines2 = 9,
        TextLines3 = 10,
        TextBrackets = 11,
        ImageText4 = 12,
        ImageText5 = 13,
    }
}
