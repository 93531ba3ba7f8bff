/*
 * Carries a Node result and its VariableRenderStyle together as public fields.
 */
using Melviren.SceneGraph.Nodes;

public class AddVariableResults
{
  public Node Result;
  public VariableRenderStyle Style;
}
