/*
 * Carries an initial Node result and a VariableRenderStyle as public fields.
 */
using Melviren.SceneGraph.Nodes;

public class ChartReturnVars
{
  public Node InitialResult;
  public VariableRenderStyle Style;
}
