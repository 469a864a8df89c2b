/*
 * Singleton component holding a list of match entries that Clear empties.
 */
using System.Collections.Generic;

public class MatchInfoHolder : SingletonMB<MatchInfoHolder>
{
    public List<object> matchInfo = new List<object>();

    public void Clear()
    {
        matchInfo.Clear();
    }
}
