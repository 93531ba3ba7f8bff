using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Melviren.SceneGraph.Nodes;
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Locale;
using Melmedex.Utilities.Collections;

namespace Melmedex.Fluent.Data
{
   /// <summary>
   /// Convergence Chart Entity
   /// </summary>
   [DataEntity("ConvergenceChart", Label = "Convergence Chart", Exposure = ExposureLevel.Advanced, Usage = SpecUsage.Trusted)]
   public class ConvergenceChartEntity : DataObject
   {
      internal bool AutoScale;
      internal bool CachedAutoScaleX = true, 
         CachedAutoScaleY = true;

      /// <summary>
      ///  Constructing ConvergenceChartEntity for given name and container.
      /// </summary>
      /// <param name="name"> name of chart</param>
      /// <param name="container"> container which will hold the chart</param>
      public ConvergenceChartEntity(string name, DataObjectContainer container)
         : base(name, container)
      {
         Variables  = new DataReferenceSet(new DataReference[0]);
         DisplayText = name;
      }
      /// <summary>
      ///  Constructing ConvergenceChartEntity for given name, container and monitorChartType.
      /// </summary>
      /// <param name="name"> name of chart</param>
      /// <param name="container"> container which will hold the chart</param>
      /// <param name="type">Monitor Chart Type</param>
      public ConvergenceChartEntity(string name, DataObjectContainer container, MonitorChartType type)
         : base(name, container)
      {
         Variables = new DataReferenceSet(new DataReference[0]);
         DisplayText = name;
         ChartType = type;
      }
      /// <summary>
      /// X Axis Name
      /// </summary>
      [Spec(Default = "Iteration")]
      public string XAxis { get; set; }

      /// <summary>
      /// Reference to the variables being monitored in the chart
      /// </summary>
      [Spec]
      public DataReferenceSet Variables { get; set; }

      /// <summary>
      /// This signifies whether the chart is the default chart.
      /// </summary>
      [Spec(Usage = SpecUsage.Trusted, Exposure = ExposureLevel.User, Default = false)]
      public bool IsDefault { get; set; }

      /// <summary>
      /// This signifies whether the chart has been modified by user. 
      /// </summary>
      [Spec(Usage = SpecUsage.Trusted, Exposure = ExposureLevel.User, Default = false)]
      public bool IsUserTouched { get; set; }

      /// <summary>
      /// Reference to axis X
      /// </summary>
      [Spec]
      public DataReference AxisX { get; set; }
      
      /// <summary>
      /// Reference to axis Y
      /// </summary>
      [Spec]
      public DataReference AxisY { get; set; }

      /// <summary>
      /// Entity display Text
      /// </summary>
      public new string DisplayText
      {
         get
         {
            return base.DisplayText;
         }
         set
         {
            base.DisplayText = value;
            // The scene chart node's name follows the display text. It is only synced once the
            // node has been attached.
            if (SceneGraphChart != null)
            {
               SceneGraphChart.Name = value;
            }
         }
      }

      /// <summary>
      /// Reference to the SceneGraph chart node of this chart
      /// </summary>
      public Node SceneGraphChart { get; set; }

      /// <summary>
      /// Reference to the SceneGraph chart legend node of this chart
      /// </summary>
      public Node SceneGraphChartLegend { get; set; }

      /// <summary>
      /// Monitor chart type
      /// </summary>
      [Spec]
      public MonitorChartType ChartType { get; set; }
      
      /// <summary>
      /// Build unique variable display name for the chart
      /// </summary>
      /// <param name="context">context</param>
      /// <param name="prefix">prefix</param>
      /// <returns>unique name</returns>
      public string BuildUniqueVariableDisplayName(IExecutionContext context, string prefix)
      {
         List<string> names = new List<string>();
         if (Variables != null)
         {
            foreach (var variable in Variables)
            {
               // Every entry in Variables is expected to bind to a ChartVariableEntity, because
               // DisplayText is read from the result without a null check.
               var sample = context.Project.TryBind<ChartVariableEntity>(variable);
               names.Add(sample.DisplayText);
            }
         }

         // A suffix is added only when the exact prefix is already taken. If only numbered forms
         // such as "Mass 2" exist, the bare prefix is returned.
         if (names.IndexOf(prefix) != -1)
         {
            // The prefix is escaped, so regex characters in it match themselves. With no anchors,
            // any name containing the prefix followed by digits counts, such as "Mass2" or
            // "xMass 3".
            var pattern = Regex.Escape(prefix) + @"\s*(?<index>\d+)\s*";
            var regex = new Regex(pattern);
            var indexArr = new List<int>();

            foreach (var name in names)
            {
               var match = regex.Match(name);
               if (match.Success)
               {
                  indexArr.Add(int.Parse(match.Groups["index"].Value, CultureInfo.InvariantCulture));
               }
            }
            indexArr.Sort();

            // Takes the highest suffix found and adds one, so gaps are never reused: with "Mass",
            // "Mass 2" and "Mass 5" present the result is "Mass 6". With only "Mass" present the
            // list is empty, min starts at 1 and the result is "Mass 2".
            int min = indexArr.Count == 0 ? 1 : indexArr[indexArr.Count - 1];
            return prefix + " " + ++min;
         }
         else
         {
            return prefix;
         }
      }

      /// <summary>
      /// Adds a monitor
      /// </summary>
      /// <param name="context">context</param>
      /// <param name="name">monitor identifier</param>
      /// <param name="displayName">monitor display name</param>
      /// <param name="internalName">quantity name</param>
      /// <returns>the added variable</returns>
      public ChartVariableEntity AddVariable(IFullContext context, string name, string displayName, string internalName)
      {
         ChartVariableEntity variable;
         using (context.ContainerWriteLock(Container.ContainerReference))
         {
            if (string.IsNullOrEmpty(displayName))
               displayName = name;
            variable = new ChartVariableEntity(name, Container)
                          {
                             DisplayText = displayName,
                             QuantityName = internalName,
                             ContainingChart = (DataReference) GetDataReference()
                          };
         }
         string xAxis = XAxis;
         using (context.ContainerWriteLock(Container.ContainerReference))
         {
           // The X axis is written back to its current value, presumably so the property change is
           // raised again and the chart title is refreshed through HandlePropertyChanges.
           context.Project.SetProperty(GetDataReference(), "XAxis", xAxis);
         }

         // The curve is added to the scene chart before the reference joins Variables. The X data
         // series is looked up by the chart name plus "_XData".
         SceneGraphChartGenerator.Instance.AddVariableToSceneChart(context, variable.GetDataReference(), variable.Name, variable.DisplayText, Name + "_XData");
         // A new set is built from the current list plus the new reference and assigned through a
         // command, so the change goes through the command path and is not applied in place.
         SetEntityPropertyCommand.InvokeAndWait(context, GetDataReference(), "Variables",
            new DataReferenceSet(new List<DataReference>(Variables) { variable.GetDataReference() }));
         return variable;
      }

      /// <summary>
      /// Deletes the monitor
      /// </summary>
      /// <param name="context">context</param>
      /// <param name="name">name</param>
      public void RemoveVariable(IFullContext context, string name)
      {
         DataReference variable = null;
         foreach (DataReference reference in Variables)
         {
            // No break here, so when several references share the name the last one wins. When
            // none match, null is passed on and the overload returns at once.
            if (reference.Name == name)
            {
               variable = reference;
            }
         }
         RemoveVariable(context, variable);
      }

      /// <summary>
      /// Removes the specified variable
      /// </summary>
      /// <param name="context">context</param>
      /// <param name="variable">variable</param>
      public void RemoveVariable(IFullContext context, DataReference variable)
      {
         if (variable == null)
         {
            return;
         }

         // A copy is edited and then reassigned, so the property setter sees a new set and the old
         // one is left unchanged.
         var variables = new Set<DataReference>(Variables);
         variables.Remove(variable);
         using (context.ContainerWriteLock(Container.ContainerReference))
         {
            Variables = new DataReferenceSet(variables);
         }

         // The entity is bound after the reference has left Variables but before it is deleted.
         // The scene curve has to be removed while the entity can still be bound.
         var variableToRemove = context.Project.TryBind<ChartVariableEntity>(variable);

         // Remove curve from scenegraph chart
         SceneGraphChartGenerator.Instance.RemoveVariableFromSceneChart(context, variableToRemove.GetDataReference());

         // Delete the ChartVariableEntity
         using(context.ContainerWriteLock(Container.ContainerReference))
         {
            Container.DeleteDataObject(variableToRemove);
            // Raised inside the same lock as the delete, so listeners see the set already without
            // the variable.
            SignalModified("Variables");
         }
      }

      /// <summary>
      /// check for  entity
      /// </summary>
      /// <param name="variable">variable</param>
      /// <returns>bool</returns>
      public bool Contains(DataReference variable)
      {
         return Variables.Contains(variable);
      }

      /// <summary>
      /// Check for display name validation
      /// </summary>
      /// <param name="displayText">display text</param>
      /// <param name="autoRename">if true, an index is added to a duplicate display name; otherwise a duplicate throws</param>
      /// <returns>display name</returns>
      public string ValidateDisplayName(string displayText, bool autoRename)
      {
         var names = new List<string>();
         var charts = Container.GetDataObjectsByType<ConvergenceChartEntity>();
         foreach (var chart in charts)
         {
            // This chart is left out, so keeping its own current name is not treated as a
            // duplicate.
            if (this != chart)
            {
               names.Add(chart.DisplayText);
            }
         }

         // The comparison is ordinal and case-sensitive. The renamed result is not checked again
         // against the list.
         if (names.IndexOf(displayText) != -1)
         {
            if (!autoRename)
            {
               throw new InvalidOperationException(Message.Format(@"Convergence chart named {0} already exists.", displayText));
            }
            var regex = new Regex(@"(?<identifier>.+)\((?<index>\d+)\)");
            var indexArr = new List<int>();

            foreach (var name in names)
            {
               var match = regex.Match(name);
               // Only names whose text before the parentheses is exactly the requested name add an
               // index, so "Chart(2)" counts for "Chart" but "Chart A(2)" does not.
               if (match.Success && match.Groups["identifier"].Value == displayText)
                  indexArr.Add(int.Parse(match.Groups["index"].Value, CultureInfo.InvariantCulture));
            }

            indexArr.Sort();
            // Same rule as the variable names: highest index plus one, and the first duplicate
            // gets "(2)". With "Chart" and "Chart(3)" taken, "Chart" becomes "Chart(4)".
            int min = indexArr.Count == 0 ? 1 : indexArr[indexArr.Count - 1];
            displayText = displayText + '(' + ++min + ')';
         }
         return displayText;
      }

      /// <summary>
      /// Handles property changes
      /// </summary>
      /// <param name="propertyChanges">change dictionary</param>
      protected override void HandlePropertyChanges(ReadOnlyDictionary<string, object> propertyChanges)
      {
         foreach (var change in propertyChanges)
         {
            switch (change.Key)
            {
               case "XAxis":
               case "DisplayText":
                  // The title is set from the new value of either XAxis or DisplayText, whichever
                  // changed last. When both change in one batch, the later entry in the dictionary
                  // decides the title. A value that is not a string gives a null title.
                  SceneGraphChartGenerator.Instance.UpdateChartTitleForSceneChart(
                     context: CurrentContext.AsWriteContext,
                     convergenceChart: GetDataReference(),
                     title: change.Value as string);
                  break;
            }
         }
         // The base handler runs after the scene chart title has been updated.
         base.HandlePropertyChanges(propertyChanges);
      }
   }
}
