namespace EmissorMDFe
{
    partial class Produto
    {
    }
}
