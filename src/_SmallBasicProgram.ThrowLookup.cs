using Microsoft.SmallBasic.Library;

internal sealed partial class _SmallBasicProgram
{
    /// <summary>
    /// This finds the row of jet and takes its rank from column 1 and its value from column 3. If
    /// jet matches no row, both keep their old values.
    /// </summary>
    internal static void compar()
    {
        for (i = 1; Primitive.ConvertToBoolean(i <= 56); i += 1)
        {
            if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, i), 2) == jet))
            {
                rang = Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, i), 1);
                valeurjet = Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, i), 3);
            }
        }
    }
}
