namespace ProductServices.ClientInterface
{
}
