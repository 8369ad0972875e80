// The namespace that 033's GroupCard and 100's IMB services import and of which they use no
// type yet: declared so that their using directives bind.
namespace Ufida.T.EAP.DataStruct.BusinessObject
{
}
