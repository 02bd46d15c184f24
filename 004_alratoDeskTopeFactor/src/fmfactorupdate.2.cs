using alrato.DeskTop.eFactor.BaseForm;

namespace alrato.DeskTop.eFactor;
public partial class fmFactorUpdate : fmBase
{
}
