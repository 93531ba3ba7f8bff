#region Using directives

using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Melmedex.Utilities.Collections;

using ContainerBase = Melmedex.Core.DataModel.DataObjects.DataObjectContainer;
using DataObject = Melmedex.Core.DataModel.DataObjects.DataObject;
using DataReference = Melmedex.Core.DataModel.DataReference;
using Nodes = Melviren.SceneGraph.Nodes;

#endregion Using directives

namespace Melmedex.Fluent.Data {
	/// <summary>
	/// Represents a variable on a chart, such as a residuals chart.
	/// </summary>
	[Core.DataModel.DataEntity(
		"ChartVariable",
		Usage = Core.DataSpecs.SpecUsage.Exchange
		, Exposure = Core.DataSpecs.ExposureLevel.Beginner
	)]
	public class ChartVariableEntity : DataObject {
		/// <summary>
		/// Instantiates a ChartVariableEntity.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="container"></param>
		public ChartVariableEntity(string name, ContainerBase container)
			: base(name, container) { }

		// Basic variable properties:
		/// <summary>
		/// Name of the associated quantity.
		/// 
		/// This information is collected in the first place to resolve a 
		/// real reference to a DataMetricEntity object, however some code in
		/// the charting framework needs to read from this property.
		/// </summary>
		[Core.DataSpecs.Spec(DeprecatedAlias = "InternalName")]
		public string QuantityName { get; set; }

		/// <summary>
		/// The definition of the active chart on which this variable resides.
		/// </summary>
		[Core.DataSpecs.Spec(
			Exposure = Core.DataSpecs.ExposureLevel.Undocumented
		)]
		public DataReference ContainingChart { get; set; }

		/// <summary>
		/// The display hints that provide the data feed to the display objects.
		/// This one conveys the dependent variable display location and suffix
		/// text.
		/// </summary>
		[Core.DataSpecs.Spec(
			Exposure = Core.DataSpecs.ExposureLevel.Undocumented
		)]
		public DataReference ChartVariable { get; set; }

		/// <summary>
		/// Graphics node for the variable in a scene (when displayed).
		/// </summary>
		public Nodes.Node SceneGraphVariable { get; set; }

		/// <summary>
		/// Graphics node for the variable's legend entry (when displayed in
		/// the legend).
		/// </summary>
		public Nodes.Node SceneGraphLegendEntry { get; set; }

		/// <summary>
		/// Width of the line displaying the variable (using standard pixel
		/// units).
		/// </summary>
		[Core.DataSpecs.Spec(Default = 1)]
		public float LineWidth { get; set; }

		/// <summary>
		/// Color in which the variable line and its symbols will be drawn.
		/// </summary>
		[Core.DataSpecs.Spec]
		public Melmedex.Utilities.Color Color { get; set; }

		/// <summary>
		/// Size of the symbols (using standard pixel units).
		/// </summary>
		[Core.DataSpecs.Spec(Default = 4)]
		public uint SymbolSize { get; set; }

		// Derived properties:

		/// <summary>
		/// Entity representing the chart on which the variable resides.
		/// </summary>
		public ConvergenceChartEntity ContainingChartEntity {
			// The "as" cast gives null instead of throwing when the referenced object is not a
			// ConvergenceChartEntity, so callers must handle null.
			get { return Container.GetDataObject(ContainingChart) as ConvergenceChartEntity; }
		}

		/// <summary>
		/// Respond to modifications of the modifiable entity properties:
		/// Display name (suffix text), color, line width and symbol size,
		/// with corresponding adjustments to scene graph
		/// node and draw options.
		/// </summary>
		/// <param name="propertyChanges">modified properties</param>
		protected override void HandlePropertyChanges(ReadOnlyDictionary<string, object> propertyChanges) {
			base.HandlePropertyChanges(propertyChanges);

			// Each changed property is forwarded on its own, so a batch that changes both Color
			// and LineWidth makes two calls to each update method below.
			foreach (KeyValuePair<string, object> pair in propertyChanges) {
				switch (pair.Key) {
					// Only these four keys reach the scene graph. Changes to any other property,
					// such as QuantityName or ContainingChart, leave the drawn line and legend as
					// they are.
					case "DisplayText":
					case "Color":
					case "LineWidth":
					case "SymbolSize": {
						// The line and its legend entry get the same key and value so they stay in
						// step. Dropping either call would leave the legend showing old text or
						// styling next to an updated line.
						SceneGraphChartGenerator.Instance.UpdateVariableProperties(this, pair.Key, pair.Value);
						SceneGraphChartGenerator.Instance.UpdateLegendEntryProperties(this, pair.Key, pair.Value);
						break;
					}
				}
			}
		}
	}// class ChartVariableEntity
}// namespace
