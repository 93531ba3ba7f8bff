/*
 * Groups three scene-graph nodes, a chart and its X and Y axes, in one holder.
 */
using Melviren.SceneGraph.Nodes;

  public class CreateChartsResult
  {
    public Node Chart;
    public Node XAxis;
    public Node YAxis;
  }
