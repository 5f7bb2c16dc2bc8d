using Microsoft.SmallBasic.Library;

/// <summary>
/// Represents the _SmallBasicProgram class
/// </summary>
internal sealed partial class _SmallBasicProgram
{
    /// <summary>
    /// Represents the compar subroutine
    /// </summary>
    internal static void compar()
    {
        // For i = 1 To 56 Step 1
        for (i = 1; Primitive.ConvertToBoolean(i <= 56); i += 1)
        {
            // If valeur[i][2] = jet Then
            if (Primitive.ConvertToBoolean(Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, i), 2) == jet))
            {
                // rang = valeur[i][1]
                rang = Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, i), 1);
                
                // a = valeur[i][3]
                a = Primitive.GetArrayValue(Primitive.GetArrayValue(valeur, i), 3);
            }
        }
    }
}
