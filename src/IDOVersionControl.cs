/*
 * Contract with a single method that generates versions.
 */
using UnityEngine;

public interface IDOVersionControl
{

    #region Functions
    
    void GenerateVersions();
  
    #endregion

}
