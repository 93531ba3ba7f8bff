/*
 * Declares a serializable, int-backed enum of parameter kinds with one member.
 */
using System;
using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Utility.Mapping;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;

namespace Melviren.Fluent.Data
{
    // FluentParameterType
    [Serializable]
    public enum FluentParameterType : int
    {
      /// <summary>
      /// Zero is also the default value of an unset FluentParameterType.
      /// </summary>
      eFluentParameterDouble = 0,
    }
}
