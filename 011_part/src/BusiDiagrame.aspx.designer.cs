// The controls of BusiDiagrame.aspx that the code-behind uses (the page is precompiled:
// CodeBehind, not CodeFile).
public partial class Portal_Modules_BusiDiagrame
{
    protected global::Ufida.T.SM.SMWebControls.UFMelverel.BusinessDiagram.BusinessDiagram bus1;
}
